/*
 * Holds one row of two int fields and two string fields, read and written by exact field name
 * through the VoBase indexer override. An unknown name reads as null, and writing one throws.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
namespace Assets.Resources.Config{
public class DBPlayericonVO:VoBase{
			public int qid;
			public int qplayericongrade;
			public string qplayericon;
			public string qlimittext;
			public DBPlayericonVO(){
			}
			public override object this[String s]
			{
				get{
					switch(s){
					case "qid":
						return qid;
					case "qplayericongrade":
						return qplayericongrade;
					case "qplayericon":
						return qplayericon;
					case "qlimittext":
						return qlimittext;
					}
					return null;
				}
				set{
					switch(s){
					case "qid":
						this.qid=Convert.ToInt32(value);
						return;
					case "qplayericongrade":
						this.qplayericongrade=Convert.ToInt32(value);
						return;
					case "qplayericon":
						// Any object is accepted here and stored as its ToString() text, and null
						// becomes an empty string.
						this.qplayericon=Convert.ToString(value);
						return;
					case "qlimittext":
						this.qlimittext=Convert.ToString(value);
						return;
					}
					throw new Exception("类型设计错误"+this);
				}
			}
}
}
