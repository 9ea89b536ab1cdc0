/*
 * Holds one row of eleven int settings and lets code read or fill it by field name through a
 * string indexer that overrides the one declared on VoBase. Reading gives the boxed field value,
 * or null for a name it does not list. Writing converts the value with Convert.ToInt32 and throws
 * for a name it does not list.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
namespace Assets.Resources.Config{
public class DBBall1v1VO:VoBase{
			public int qid;
			public int qbettype;
			public int qmingold;
			public int qmaxgold;
			public int qrecyclerate;
			public int qhittime;
			public int qwaittime;
			public int qallinmax;
			public int qwinpoint;
			public int qlosepoint;
			public int qradiotimes;
			public DBBall1v1VO(){
			}
			/// <summary>
			/// Keys must match the field names exactly, since a string switch compares
			/// case-sensitively, so "QID" is not found; the getter returns a boxed int, which
			/// callers must unbox with (int).
			/// </summary>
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
					case "qrecyclerate":
						return qrecyclerate;
					case "qhittime":
						return qhittime;
					case "qwaittime":
						return qwaittime;
					case "qallinmax":
						return qallinmax;
					case "qwinpoint":
						return qwinpoint;
					case "qlosepoint":
						return qlosepoint;
					case "qradiotimes":
						return qradiotimes;
					}
					// An unlisted name reads as null instead of failing, so a misspelt key goes
					// unnoticed on reads but throws on writes.
					return null;
				}
				set{
					switch(s){
					case "qid":
						// Convert.ToInt32 maps null to 0 and parses numeric text such as "30" to
						// 30; text it cannot parse throws FormatException, and values beyond the
						// int range throw OverflowException.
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
					case "qrecyclerate":
						this.qrecyclerate=Convert.ToInt32(value);
						return;
					case "qhittime":
						this.qhittime=Convert.ToInt32(value);
						return;
					case "qwaittime":
						this.qwaittime=Convert.ToInt32(value);
						return;
					case "qallinmax":
						this.qallinmax=Convert.ToInt32(value);
						return;
					case "qwinpoint":
						this.qwinpoint=Convert.ToInt32(value);
						return;
					case "qlosepoint":
						this.qlosepoint=Convert.ToInt32(value);
						return;
					case "qradiotimes":
						this.qradiotimes=Convert.ToInt32(value);
						return;
					}
					// Every listed name returns early, so only unknown names reach this throw; the
					// message is fixed text followed by this object's ToString().
					throw new Exception("类型设计错误"+this);
				}
			}
}
}
