/*
 * Loads the question table from a prepared database reader into a static dictionary keyed by ID,
 * and answers lookups from that dictionary. GetItemByID needs Init to have run once the shared
 * reader list is ready, because Init is the only code here that creates the dictionary.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameQuestionDynamic {
	public static Dictionary<int,GameQuestionDynamicItem> mConfigDic;
	
	public void Init(){
		if(!GameInit.Instance.mIsListReady){
			return;
		}
		List<MySql.Data.MySqlClient.MySqlDataReader> readerList = GameInit.Instance.mReaderList;
		mConfigDic = new Dictionary<int, GameQuestionDynamicItem>();
		MySql.Data.MySqlClient.MySqlDataReader reader = readerList[65];
		while(reader.Read()){
			GameQuestionDynamicItem item = new GameQuestionDynamicItem();
			item.ID = (int)GameInit.Instance.GameTableReadData(reader, 0);
			item.QuestionNO = (int)GameInit.Instance.GameTableReadData(reader, 1);
			item.AnswerType = (int)GameInit.Instance.GameTableReadData(reader, 2);
			item.Des = (string)GameInit.Instance.GameTableReadData(reader, 3);
			item.Time1 = (int)GameInit.Instance.GameTableReadData(reader, 4);
			item.Time2 = (int)GameInit.Instance.GameTableReadData(reader, 5);
			// A repeated ID overwrites the earlier row, so the last row read wins.
			mConfigDic[item.ID] = item;
		}
	}
	
	public static GameQuestionDynamicItem GetItemByID(int id){
		if(mConfigDic.ContainsKey(id)){
			return mConfigDic[id];
		}
		// An unknown ID returns null instead of throwing.
		return null;
	}
	
}
