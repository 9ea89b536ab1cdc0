/*
 * Holds one row of thirteen int fields and exposes them by exact, case-sensitive name through the
 * VoBase indexer override. Reading returns the value boxed as object, or null for a name not
 * listed. Writing converts with Convert.ToInt32 and throws for a name not listed. The five
 * numbered qbetgold fields are separate fields, each reached by its own key.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
namespace Assets.Resources.Config{
/// <summary>
/// The constructor does nothing, so until the setter runs, every field stays 0.
/// </summary>
public class DBLucky28VO:VoBase{
			public int qid;
			public int qbettype;
			public int qmingold;
			public int qmaxgold;
			public int qbetgold1;
			public int qbetgold2;
			public int qbetgold3;
			public int qbetgold4;
			public int qbetgold5;
			public int qmaxround;
			public int qrecyclerate;
			public int qturntime;
			public int qradiotimes;
			public DBLucky28VO(){
			}
			public override object this[String s]
			{
				get{
					switch(s){
					case "qid":
						return qid;
					case "qbettype":
						return qbettype;
					case "qmingold":
						return qmingold;
					case "qmaxgold":
						return qmaxgold;
					case "qbetgold1":
						return qbetgold1;
					case "qbetgold2":
						return qbetgold2;
					case "qbetgold3":
						return qbetgold3;
					case "qbetgold4":
						return qbetgold4;
					case "qbetgold5":
						return qbetgold5;
					case "qmaxround":
						return qmaxround;
					case "qrecyclerate":
						return qrecyclerate;
					case "qturntime":
						return qturntime;
					case "qradiotimes":
						return qradiotimes;
					}
					// A null here is not a stored value, because an int field can never hold null.
					return null;
				}
				set{
					switch(s){
					case "qid":
						// Fractional inputs are rounded to the nearest even integer, so 6.5 stores
						// 6 and 7.5 stores 8; a bool stores 1 or 0.
						this.qid=Convert.ToInt32(value);
						return;
					case "qbettype":
						this.qbettype=Convert.ToInt32(value);
						return;
					case "qmingold":
						this.qmingold=Convert.ToInt32(value);
						return;
					case "qmaxgold":
						this.qmaxgold=Convert.ToInt32(value);
						return;
					case "qbetgold1":
						this.qbetgold1=Convert.ToInt32(value);
						return;
					case "qbetgold2":
						this.qbetgold2=Convert.ToInt32(value);
						return;
					case "qbetgold3":
						this.qbetgold3=Convert.ToInt32(value);
						return;
					case "qbetgold4":
						this.qbetgold4=Convert.ToInt32(value);
						return;
					case "qbetgold5":
						this.qbetgold5=Convert.ToInt32(value);
						return;
					case "qmaxround":
						this.qmaxround=Convert.ToInt32(value);
						return;
					case "qrecyclerate":
						this.qrecyclerate=Convert.ToInt32(value);
						return;
					case "qturntime":
						this.qturntime=Convert.ToInt32(value);
						return;
					case "qradiotimes":
						this.qradiotimes=Convert.ToInt32(value);
						return;
					}
					// The setter never ignores a name silently; anything outside the thirteen
					// cases raises this exception.
					throw new Exception("类型设计错误"+this);
				}
			}
}
}
