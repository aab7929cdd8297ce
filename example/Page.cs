// Stand-in for the web page that holds the game and Kongregate's API on it: it prints each call
// that the game makes to the page and, given a Kongregate user, answers initAPI as the page does.
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;

namespace Player
{
	public class Page
	{
		readonly TextWriter output;
		string answerObject, answerMethod;

		/// <summary>The signed-in Kongregate user as "id|name|token", or null for a guest.</summary>
		public string User;

		public Page(TextWriter output) { this.output = output; }

		public void Call(string call)
		{
			output.WriteLine("page " + call);
			Match m = Regex.Match(call, @"kongregateUnitySupport\.initAPI\('([^']*)',\s*'([^']*)'\)");
			if (m.Success && User != null)
			{
				answerObject = m.Groups[1].Value;
				answerMethod = m.Groups[2].Value;
			}
		}

		// the page answers between frames, once the API has loaded
		public void Deliver()
		{
			if (answerObject == null) return;
			GameObject g = GameObject.Find(answerObject);
			if (g != null) g.SendMessage(answerMethod, User);
			answerObject = null;
		}
	}
}
