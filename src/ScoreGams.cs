/*
 * Accumulates score and money from the player's speed and shows both as whole numbers; Start
 * resets the static totals.
 */
using UnityEngine;
using UnityEngine.UI;
public class ScoreGams : MonoBehaviour {
	public PlayerControl PC;
	public Text ScoreText;
	public static float ScoreInt;
	public static float MyMoney;
	public Text TextMoney;
	void Start(){
		ScoreInt = 0;
		PC=GameObject.FindWithTag("Player").GetComponent<PlayerControl>();
		MyMoney = 0;
	}void Update () {
		// Below speed 10.5 nothing accrues. At speed 12, one second adds 12 score and 2 money.
		if(PC.PlayerSpeed>=10.5f){
		ScoreInt+=Time.deltaTime*PC.PlayerSpeed;
			MyMoney+=Time.deltaTime*PC.PlayerSpeed/6;
		}
		ScoreText.text=""+(int)ScoreInt;
		TextMoney.text =""+(int)MyMoney;
	}
}
