/*
 * Holds one row of an int id and two string fields, accessible by exact field name through the
 * indexer that overrides VoBase's. An unknown name reads as null, and writing one throws.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
namespace Assets.Resources.Config{
public class DBPlayernameVO:VoBase{
			public int qid;
			public string qplayernamexing;
			public string qplayernameming;
			public DBPlayernameVO(){
			}
			public override object this[String s]
			{
				get{
					switch(s){
					case "qid":
						return qid;
					case "qplayernamexing":
						return qplayernamexing;
					case "qplayernameming":
						return qplayernameming;
					}
					// Because both string fields start as null, a null here can also come from a
					// listed name whose value was never set.
					return null;
				}
				set{
					switch(s){
					case "qid":
						this.qid=Convert.ToInt32(value);
						return;
					case "qplayernamexing":
						this.qplayernamexing=Convert.ToString(value);
						return;
					case "qplayernameming":
						this.qplayernameming=Convert.ToString(value);
						return;
					}
					throw new Exception("类型设计错误"+this);
				}
			}
}
}
