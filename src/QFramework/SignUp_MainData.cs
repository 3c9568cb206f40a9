/*
 * TextCondition runs string checks in order, where "Nil" means pass and any other string is an
 * error; SignUp_MainData is empty.
 */
using QFramework;
using System;

namespace QFramework
{
	/// <summary>
	/// SignUp_Main组件的Data类
	/// </summary>
	public class SignUp_MainData : IUIData
	{
	}
	public class TextCondition
	{
		/// <summary>
		/// Creates the list on first use and returns this so that calls can chain.
		/// </summary>
		public TextCondition Add(Func<string, string> func)
		{
			if (m_List == null)
			{
				m_List = new System.Collections.Generic.List<Func<string, string>>();
			}
			m_List.Add(func);
			return this;
		}
		System.Collections.Generic.List<Func<string, string>> m_List;
		/// <summary>
		/// Returns the first result that is not "Nil", so later checks may assume earlier ones
		/// passed; at least one Add must come first, since m_List starts as null.
		/// </summary>
		public string Comparison(string text)
		{
			for (int i = 0; i < m_List.Count; i++)
			{
				var v_res = m_List[i](text);
				if (v_res != "Nil")
				{
					return v_res;
				}
			}
			return "Nil";
		}
	}
}
