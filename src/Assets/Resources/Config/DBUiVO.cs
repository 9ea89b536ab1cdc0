/*
 * Holds one row of an int id and three string fields, read and written by exact field name through
 * the VoBase indexer override. An unknown name reads as null, and writing one throws.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
namespace Assets.Resources.Config{
public class DBUiVO:VoBase{
			public int qid;
			public string qname;
			public string qaddress;
			public string qscriptName;
			public DBUiVO(){
			}
			public override object this[String s]
			{
				get{
					switch(s){
					case "qid":
						return qid;
					case "qname":
						return qname;
					case "qaddress":
						return qaddress;
					// The key is the mixed-case "qscriptName", so "qscriptname" does not match and
					// reads as null.
					case "qscriptName":
						return qscriptName;
					}
					return null;
				}
				set{
					switch(s){
					case "qid":
						this.qid=Convert.ToInt32(value);
						return;
					case "qname":
						this.qname=Convert.ToString(value);
						return;
					case "qaddress":
						this.qaddress=Convert.ToString(value);
						return;
					case "qscriptName":
						this.qscriptName=Convert.ToString(value);
						return;
					}
					throw new Exception("类型设计错误"+this);
				}
			}
}
}
