// Stand-in for the Unity engine's WWW and WWWForm: a real HTTP POST, form-urlencoded.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

		public void AddField(string fieldName, string value)
		{
			fields.Add(new KeyValuePair<string, string>(fieldName, value));
		}

		public void AddField(string fieldName, int i)
		{
			AddField(fieldName, i.ToString());
		}
	}

	public class WWW
	{
		private static readonly HttpClient client = new HttpClient();
		private readonly Task download;
		private string body = string.Empty;
		private string failure;

		public WWW(string url, WWWForm form)
		{
			download = Post(url, form);
		}

		private async Task Post(string url, WWWForm form)
		{
			try
			{
				HttpResponseMessage response = await client.PostAsync(url, new FormUrlEncodedContent(form.fields));
				body = await response.Content.ReadAsStringAsync();
				if ((int)response.StatusCode >= 400) failure = (int)response.StatusCode + " " + response.ReasonPhrase;
			}
			catch (Exception e)
			{
				failure = e.Message;
			}
		}

		public bool isDone => download.IsCompleted;
		/// <summary>Null on success; a message on a transport error or an HTTP status of 400 or more.</summary>
		public string error => isDone ? failure : null;
		public string text => isDone ? body : string.Empty;
	}
}
