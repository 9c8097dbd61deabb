/*
 * Keeps the top scores in PlayerPrefs under "HighScores" as '|'-joined eight-digit strings.
 * SaveHighScore inserts a score and trims the list. CheckRankIn and NewRecordText then look up
 * where that score landed, so saving must come first.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
	
public class HighScoreLib : MonoBehaviour {
	
	/// <summary>
	/// Returns the 1-based slot of the first stored entry equal to new_score, or 0 if none matches
	/// or the score is 0. For example, stored 00000300|00000120 with new "120" gives 2.
	/// </summary>
	public static int CheckRankIn (string new_score, int highScoreSize) {
		//HighScoresを作成
		var temp_score = new string[highScoreSize];
		var keyName = "HighScores";
		var rankIn = 0;
		
		// スコアの取得
		if(PlayerPrefs.HasKey(keyName)){
			temp_score = PlayerPrefs.GetString(keyName).Split('|');
		}else{
			for(int i = 0; i < highScoreSize; i++){
				temp_score[i] = "0";
			}
		}
		
		//配列に代入できる値を整数のみにする
		for(int i = 1; i <= highScoreSize; i++){
			var highscore = Convert.ToInt32(temp_score[i - 1]);
			if((int.Parse(new_score) == highscore) && highscore != 0){
				return i;
			}
		}

		return rankIn;
	}

	/// <summary>
	/// Ranks 4 and 5 both take the "th" ending.
	/// </summary>
	public static string NewRecordText (string new_score, int highScoreSize) {
		int rankIn = CheckRankIn(new_score, highScoreSize);
		if(rankIn == 0){
			return "";			
		}else if(rankIn == 1){
			return (rankIn) + "st";
		}else if(rankIn == 2){
			return (rankIn) + "nd";			
		}else if(rankIn == 3){
			return (rankIn) + "rd";
		}else{
			return (rankIn) + "th";
		}
	}

	public static void SaveHighScore (string new_score, int highScoreSize) {
		//HighScoresを作成
		var temp_score = new List<string>(new string[highScoreSize]);
		var keyName = "HighScores";
		
		// スコアの取得
		if(PlayerPrefs.HasKey(keyName)){
			temp_score = new List<string>(PlayerPrefs.GetString(keyName).Split('|'));
		}else{
			for(int i = 0; i < highScoreSize; i++){
				temp_score[i] = "00000000";
			}
		}
		
		//スコアを桁数を増やす
		var save_score = String.Format("{0:D8}", int.Parse(new_score));

		//配列にスコアを追加
		temp_score.Add(save_score);
		// Padding to eight digits makes string order match numeric order, so Sort then Reverse
		// puts the highest score first. For example, 500,300,120,0,0 plus 200 becomes
		// 500,300,200,120,0,0.
		temp_score.Sort();
		temp_score.Reverse();
		// With five stored entries, this drops the sixth and lowest one.
		temp_score.RemoveAt(highScoreSize);
	
		PlayerPrefs.SetString(keyName, String.Join("|", temp_score.ToArray()));
		//スコアを保存
		PlayerPrefs.Save();		
	}
	
	public virtual void Main () {
	
	}
}
