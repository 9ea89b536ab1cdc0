/*
 * Holds one row of five int fields and exposes them by exact field name through the VoBase indexer
 * override. Reading an unknown name gives null, and writing one throws. Values are converted with
 * Convert.ToInt32 before they are stored.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
namespace Assets.Resources.Config{
public class DBScratchrewardVO:VoBase{
			public int qid;
			public int qrewardorder;
			public int qgetrate;
			public int qreward;
			public int qisbroadcase;
			public DBScratchrewardVO(){
			}
			public override object this[String s]
			{
				get{
					switch(s){
					case "qid":
						return qid;
					case "qrewardorder":
						return qrewardorder;
					case "qgetrate":
						return qgetrate;
					case "qreward":
						return qreward;
					case "qisbroadcase":
						return qisbroadcase;
					}
					return null;
				}
				set{
					switch(s){
					case "qid":
						this.qid=Convert.ToInt32(value);
						return;
					case "qrewardorder":
						this.qrewardorder=Convert.ToInt32(value);
						return;
					case "qgetrate":
						this.qgetrate=Convert.ToInt32(value);
						return;
					case "qreward":
						this.qreward=Convert.ToInt32(value);
						return;
					case "qisbroadcase":
						// A null value stores 0 instead of throwing, so an empty cell passed in as
						// null reads back as 0.
						this.qisbroadcase=Convert.ToInt32(value);
						return;
					}
					throw new Exception("类型设计错误"+this);
				}
			}
}
}
