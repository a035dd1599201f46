/*
 * Loads a named TextAsset from Resources and splits every line on commas into csvDatas, one string
 * array per row.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;

//CSVファイルを読み込んで二次元のリストにするだけのスクリプトです。
public class CSVReader : MonoBehaviour {
	public List<string[]> csvDatas = new List<string[]>();

	public void CSVRead(string FileName){
		// Cleared first so rows from a previously read file do not remain.
		csvDatas.Clear();
		StringReader reader = new StringReader ((Resources.Load (FileName) as TextAsset).text);

		//一行ずつ読み込みcsvDatasに追加
		while(reader.Peek() > -1) {
			string line = reader.ReadLine();
			csvDatas.Add(line.Split(','));
		}
	}
}
