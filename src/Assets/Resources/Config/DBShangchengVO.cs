/*
 * Holds one row of thirteen int fields, readable and writable by exact field name through the
 * indexer that overrides VoBase's. The three price and sell-day fields are separate int fields.
 * Each name maps to its own case in both switches. Reading an unknown name gives null, and writing
 * one throws.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
namespace Assets.Resources.Config{
public class DBShangchengVO:VoBase{
			public int qid;
			public int qitemid;
			public int qmoneytype;
			public int qprice;
			public int qsellday1;
			public int qprice2;
			public int qsellday2;
			public int qprice3;
			public int qsellday3;
			public int qsalenum;
			public int qsalestartday;
			public int qdaynum;
			public int qlimitnum;
			/// <summary>
			/// The empty constructor leaves all thirteen fields at 0, so a row whose values were
			/// never set reads back as zeros rather than null.
			/// </summary>
			public DBShangchengVO(){
			}
			public override object this[String s]
			{
				get{
					switch(s){
					case "qid":
						return qid;
					case "qitemid":
						return qitemid;
					case "qmoneytype":
						return qmoneytype;
					case "qprice":
						return qprice;
					case "qsellday1":
						return qsellday1;
					case "qprice2":
						return qprice2;
					case "qsellday2":
						return qsellday2;
					case "qprice3":
						return qprice3;
					case "qsellday3":
						return qsellday3;
					case "qsalenum":
						return qsalenum;
					case "qsalestartday":
						return qsalestartday;
					case "qdaynum":
						return qdaynum;
					case "qlimitnum":
						return qlimitnum;
					}
					// Getter and setter list the same thirteen names, so any name that reads
					// without null can also be written.
					return null;
				}
				set{
					switch(s){
					case "qid":
						this.qid=Convert.ToInt32(value);
						return;
					case "qitemid":
						this.qitemid=Convert.ToInt32(value);
						return;
					case "qmoneytype":
						this.qmoneytype=Convert.ToInt32(value);
						return;
					case "qprice":
						// Text such as "3000000000" or a long above int.MaxValue throws
						// OverflowException here instead of wrapping, and the fields set earlier
						// keep their values.
						this.qprice=Convert.ToInt32(value);
						return;
					case "qsellday1":
						this.qsellday1=Convert.ToInt32(value);
						return;
					case "qprice2":
						this.qprice2=Convert.ToInt32(value);
						return;
					case "qsellday2":
						this.qsellday2=Convert.ToInt32(value);
						return;
					case "qprice3":
						this.qprice3=Convert.ToInt32(value);
						return;
					case "qsellday3":
						this.qsellday3=Convert.ToInt32(value);
						return;
					case "qsalenum":
						this.qsalenum=Convert.ToInt32(value);
						return;
					case "qsalestartday":
						this.qsalestartday=Convert.ToInt32(value);
						return;
					case "qdaynum":
						this.qdaynum=Convert.ToInt32(value);
						return;
					case "qlimitnum":
						this.qlimitnum=Convert.ToInt32(value);
						return;
					}
					// Reached only by names outside the thirteen cases; because the exception is a
					// plain Exception, callers cannot tell it apart by type from other failures.
					throw new Exception("类型设计错误"+this);
				}
			}
}
}
