/*
 * Holds one row of seven fields, three int and four string, readable and writable by exact field
 * name through the VoBase indexer override. Reading an unknown name yields null. Writing an
 * unknown name throws, and each value is converted to the field's type first.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
namespace Assets.Resources.Config{
public class DBChongzhiVO:VoBase{
			public int qid;
			public int qtype;
			public string qicon;
			public string qicon2;
			public int qxiaohao;
			public string qtext;
			public string q2jitext;
			public DBChongzhiVO(){
			}
			public override object this[String s]
			{
				get{
					switch(s){
					case "qid":
						return qid;
					case "qtype":
						return qtype;
					case "qicon":
						return qicon;
					case "qicon2":
						return qicon2;
					case "qxiaohao":
						return qxiaohao;
					case "qtext":
						return qtext;
					case "q2jitext":
						return q2jitext;
					}
					return null;
				}
				set{
					switch(s){
					case "qid":
						this.qid=Convert.ToInt32(value);
						return;
					case "qtype":
						this.qtype=Convert.ToInt32(value);
						return;
					case "qicon":
						// Convert.ToString turns a number read from a table into its text, so 12
						// becomes "12", and turns null into an empty string rather than null.
						this.qicon=Convert.ToString(value);
						return;
					case "qicon2":
						this.qicon2=Convert.ToString(value);
						return;
					case "qxiaohao":
						this.qxiaohao=Convert.ToInt32(value);
						return;
					case "qtext":
						this.qtext=Convert.ToString(value);
						return;
					case "q2jitext":
						this.q2jitext=Convert.ToString(value);
						return;
					}
					// Only names absent from the switch above get here, so adding a field means
					// adding a case to both the getter and the setter.
					throw new Exception("类型设计错误"+this);
				}
			}
}
}
