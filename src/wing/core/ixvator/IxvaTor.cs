/*
 * Person.Clone copies Age and Address and builds a new NameW from the two name strings, so the
 * copy shares no NameW instance with its source; test runs this on a sample person.
 */
using System;
using wing.core.ixvator.helper;

namespace wing.core.ixvator {
	internal class IxvaTor
	{
		public IxvaTor()
		{

		}
		public static void test()
		{
			Person per = new Person();
			per.NameW = new NameW("李", "明");
			per.Age = 36;
			per.Address = "示例工作室";

			Person cloneobj = per.Clone() as Person;
			if (cloneobj != null)
			{
			}
		}
	}

	[Serializable()]
	public class Person:ICloneable
	{
		public int Age;
		public string Address;
		public NameW NameW;	
		public Person()
		{

		}
		/// <summary>  
		/// 深拷贝
		/// </summary>  
		/// <returns></returns>
		public object Clone()
		{
			Person obj = new Person();
			obj.Age = Age;
			obj.Address = Address;
			// A null NameW stays null in the copy.
			obj.NameW = NameW == null ? null : new NameW(NameW.FristName, NameW.LastName);
			return obj;
		}
	}

	[Serializable()]
	public class NameW
	{
		public string FristName;
		public string LastName;
		public NameW(string frisName, string lastName)
		{
			FristName = frisName;
			LastName = lastName;
		}
	}
} 
