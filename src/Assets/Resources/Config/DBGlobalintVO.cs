/*
 * Holds one row of five int fields, accessed by exact field name through the indexer that
 * overrides VoBase's. An unknown name reads as null, and writing one throws. Writes go through
 * Convert.ToInt32, so numeric text like "500" is stored as 500.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
namespace Assets.Resources.Config{
public class DBGlobalintVO:VoBase{
			public int qid;
			public int qlimitgold1;
			public int qlimitgold2;
			public int qlimitgold3;
			public int qlimitgold4;
			public DBGlobalintVO(){
			}
			public override object this[String s]
			{
				get{
					switch(s){
					case "qid":
						return qid;
					case "qlimitgold1":
						return qlimitgold1;
					case "qlimitgold2":
						return qlimitgold2;
					case "qlimitgold3":
						return qlimitgold3;
					case "qlimitgold4":
						return qlimitgold4;
					}
					// Since every field is an int, a null result can only mean the name was not
					// recognised.
					return null;
				}
				set{
					switch(s){
					case "qid":
						this.qid=Convert.ToInt32(value);
						return;
					case "qlimitgold1":
						this.qlimitgold1=Convert.ToInt32(value);
						return;
					case "qlimitgold2":
						this.qlimitgold2=Convert.ToInt32(value);
						return;
					case "qlimitgold3":
						this.qlimitgold3=Convert.ToInt32(value);
						return;
					case "qlimitgold4":
						this.qlimitgold4=Convert.ToInt32(value);
						return;
					}
					throw new Exception("类型设计错误"+this);
				}
			}
}
}
