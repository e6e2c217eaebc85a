// Stand-in for the Unity engine's WWW, WWWForm and JsonUtility.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
	/// <summary>
	/// Real HTTP through one shared client (default proxy, i.e. HTTP_PROXY). The fields fill in when the
	/// request ends; the game polls isDone.
	/// </summary>
	public class WWW : IDisposable
	{
		static readonly HttpClient client = new HttpClient();

		readonly CancellationTokenSource cancel = new CancellationTokenSource();
		volatile bool done;
		volatile float m_Progress;
		byte[] m_Bytes = new byte[0];
		string m_Error;

		public WWW(string url)
		{
			Send(new HttpRequestMessage(HttpMethod.Get, url));
		}

		public WWW(string url, WWWForm form)
		{
			HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, url);
			request.Content = new FormUrlEncodedContent(form.fields);
			Send(request);
		}

		void Send(HttpRequestMessage request)
		{
			Task.Run(async () =>
			{
				try
				{
					using (HttpResponseMessage response = await client.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, cancel.Token))
					{
						long? length = response.Content.Headers.ContentLength;
						MemoryStream data = new MemoryStream();
						using (Stream s = await response.Content.ReadAsStreamAsync(cancel.Token))
						{
							byte[] buffer = new byte[81920];
							int n;
							while ((n = await s.ReadAsync(buffer, 0, buffer.Length, cancel.Token)) > 0)
							{
								data.Write(buffer, 0, n);
								if (length > 0) m_Progress = Math.Min(1f, (float)data.Length / length.Value);
							}
						}
						m_Bytes = data.ToArray();
						if (!response.IsSuccessStatusCode) m_Error = (int)response.StatusCode + " " + response.ReasonPhrase;
					}
				}
				catch (Exception e)
				{
					m_Error = e.Message;
				}
				m_Progress = 1;
				done = true;
			});
		}

		public bool isDone
		{
			get { return done; }
		}

		public float progress
		{
			get { return m_Progress; }
		}

		public byte[] bytes
		{
			get { return done ? m_Bytes : new byte[0]; }
		}

		public string text
		{
			get { return Encoding.UTF8.GetString(bytes); }
		}

		/// <summary>
		/// Null unless the transport failed or the status was not 2xx.
		/// </summary>
		public string error
		{
			get { return done ? m_Error : null; }
		}

		public void Dispose()
		{
			cancel.Cancel();
		}
	}

	public class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

		public void AddField(string fieldName, string value)
		{
			fields.Add(new KeyValuePair<string, string>(fieldName, value));
		}
	}

	public static class JsonUtility
	{
		/// <summary>
		/// With IncludeFields, System.Text.Json fills public settable properties as well as public
		/// fields, whereas Unity's JsonUtility fills fields only, so a type with such properties
		/// gets more filled in here than in Unity.
		/// </summary>
		static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

		/// <summary>
		/// Public fields of T, names matched case-sensitively.
		/// </summary>
		public static T FromJson<T>(string json)
		{
			return JsonSerializer.Deserialize<T>(json, options);
		}
	}
}
