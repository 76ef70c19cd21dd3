/*
 * Every frame, cuts the attached InputField's text to namelenth characters and appends an ellipsis
 * when it is longer.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SDK.Lib{
	public class InputNumLimit:MonoBehaviour {
		public int namelenth = 100;
		void Update() 
		{ 
			Setnamelength(namelenth); 
		} 
		public void Setnamelength(int len) 
		{
			string str = gameObject.GetComponent<InputField>().text; 
			if (str.Length > len) { 
				gameObject.GetComponent<InputField>().text = str.Substring(0,len) + "…"; 
			}
			else
			{ 
				return; 
			} 
		}
	}
}
