/*
 * Holds one row of nine int fields, reached by exact, case-sensitive field name through the VoBase
 * indexer override. Reading an unlisted name gives null. Writing one throws an Exception after
 * every case above has failed to match.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
namespace Assets.Resources.Config{
public class DBScratchVO:VoBase{
			public int qid;
			public int qscratchtype;
			public int qcost;
			public int qhitrate;
			public int qrewardcount;
			public int qrewardmin;
			public int qrewardmax;
			public int qscratchmin;
			public int qscratchmax;
			public DBScratchVO(){
			}
			public override object this[String s]
			{
				get{
					switch(s){
					case "qid":
						return qid;
					case "qscratchtype":
						return qscratchtype;
					case "qcost":
						return qcost;
					case "qhitrate":
						return qhitrate;
					case "qrewardcount":
						return qrewardcount;
					case "qrewardmin":
						return qrewardmin;
					case "qrewardmax":
						return qrewardmax;
					case "qscratchmin":
						return qscratchmin;
					case "qscratchmax":
						return qscratchmax;
					}
					// Callers reading a listed name get a boxed int, so a cast such as
					// (int)row["qcost"] works, while casting to long fails.
					return null;
				}
				set{
					switch(s){
					case "qid":
						// Convert.ToInt32 accepts surrounding whitespace in text, so " 5 " stores
						// 5, but "5.0" as text throws FormatException.
						this.qid=Convert.ToInt32(value);
						return;
					case "qscratchtype":
						this.qscratchtype=Convert.ToInt32(value);
						return;
					case "qcost":
						this.qcost=Convert.ToInt32(value);
						return;
					case "qhitrate":
						this.qhitrate=Convert.ToInt32(value);
						return;
					case "qrewardcount":
						this.qrewardcount=Convert.ToInt32(value);
						return;
					case "qrewardmin":
						this.qrewardmin=Convert.ToInt32(value);
						return;
					case "qrewardmax":
						this.qrewardmax=Convert.ToInt32(value);
						return;
					case "qscratchmin":
						this.qscratchmin=Convert.ToInt32(value);
						return;
					case "qscratchmax":
						this.qscratchmax=Convert.ToInt32(value);
						return;
					}
					// The message appends this object's ToString() to fixed text.
					throw new Exception("类型设计错误"+this);
				}
			}
}
}
