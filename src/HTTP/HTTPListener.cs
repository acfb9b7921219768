/*
 * Runs a local HTTP proxy that forwards browser requests to the origin server, serves and stores
 * static files in a disk cache, serves plugin scripts from a virtual plugins host, and injects the
 * plugin loader into pages. Listen arms an asynchronous accept, and ListenerCallback re-arms it
 * and hands each context to workListen on its own thread. The static LinkCache maps request URLs
 * without query to cache file paths. getLinkCache builds it from disk, workListen extends it as
 * responses are stored, and the cleanup methods rebuild or clear it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.Threading;
using gclient.Properties;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Specialized;
using gclient.Classes;




namespace gclient.HTTP
{
	public delegate void UpdateList(TreeNode tn);

	public class Listener
	{


		private Thread Thread;
		public static Hashtable Cache;
		public static Hashtable LinkCache;
		public static SortedList Plugins;

		private WebProxy nproxy=new WebProxy(Settings.Default.proxy_host, Settings.Default.proxy_port);

		private string _host;
		private HttpListener listener;
		/// <summary>
		/// Unanchored and needing no dot, so any path containing one of these letter runs matches,
		/// such as /style.css or /jsapi. A non-empty match marks the request as cacheable.
		/// </summary>
		public static Regex r_tst = new Regex(@".*(jpg|gif|png|js|css|xml|swf)");


		private int work_port;
		/// <summary>
		/// Byte counters written from worker threads with Interlocked.Add and read through the
		/// properties.
		/// </summary>
		private int _loaded;
		public int Loaded
		{
			get
			{
				return _loaded;
			}
		}
		private int _sended;
		public int Sended
		{
			get
			{
				return _sended;
			}
		}

		private int _cached;
		public int Cached
		{
			get
			{
				return _cached;
			}
		}
		private string _rootCacheDir;
		private PluginManager _pmanager;
		private void getLinkCache(string directory, Hashtable _table)
		{
			try
			{
				string[] all_files = Directory.GetFiles(directory);
				foreach (string var in all_files)
				{
					_table.Add(var.Replace(_rootCacheDir, "http:/").Replace(@"\", "/"), var);
				}
				string[] all_sub_directories = Directory.GetDirectories(directory);
				foreach (string var in all_sub_directories)
				{
					getLinkCache(var, _table);
				}
			}
			catch
			{
			}

		}

		private void delNotImage(string directory)
		{
			string[] all_files = Directory.GetFiles(directory);
			foreach (string var in all_files)
			{
				string name = Path.GetFileName(var);
				// Substring tests on the file name, so a name such as a.json is also deleted.
				if (name.Contains(".js") || name.Contains(".xml") || name.Contains(".xsl") || name.Contains("swf") || name.Contains("css"))
				{
					File.Delete(var);
				}
			}
			string[] all_sub_directories = Directory.GetDirectories(directory);
			foreach (string var in all_sub_directories)
			{
				delNotImage(var);
			}
			// Rebuilt from disk so no entry points at a deleted file.
			LinkCache.Clear();
			getLinkCache(_rootCacheDir, LinkCache);
		}

		public void DeleteNotImage()
		{
			delNotImage(_rootCacheDir);
		}

		private bool IsInsideCacheRoot(string path)
		{
			// The root gets one trailing separator so that C:\cache2 does not pass as inside
			// C:\cache. GetFullPath resolves ".." segments before the prefix test.
			string root = Path.GetFullPath(string.IsNullOrEmpty(_rootCacheDir) ? "." : _rootCacheDir)
				.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
			string full = Path.GetFullPath(path);
			return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
		}

		public void ClearCache()
		{
			// A failure in any delete skips the rest of this block, including recreating the
			// folders.
			try
			{
				Directory.Delete(Program.rootCacheFolder, true);
				Directory.Delete(Program.rootProfileFolder, true);
				Directory.Delete(Program.rootPluginsFolder, true);
				
				if (!Directory.Exists(Program.rootProfileFolder))
				{
					Directory.CreateDirectory(Program.rootProfileFolder);
				}
				if (!Directory.Exists(Program.rootCacheFolder))
				{
					Directory.CreateDirectory(Program.rootCacheFolder);
				}
				if (!Directory.Exists(Program.rootPluginsFolder))
				{
					Directory.CreateDirectory(Program.rootPluginsFolder);
				}
			}
			catch
			{
			}
			try
			{
				Directory.Delete(_rootCacheDir, true);
				Directory.CreateDirectory(_rootCacheDir);
			}
			catch
			{
			}
			LinkCache.Clear();

		}

		public Listener(string host, PluginManager _plugins, int _work_port, string rootCacheDir)
		{
			_rootCacheDir = rootCacheDir;
		
			_host = host;
			
			LinkCache = new Hashtable();
			// Built before the listener starts, so files stored in earlier sessions are served
			// immediately.
			getLinkCache(_rootCacheDir, LinkCache);
			Plugins = _plugins.GetPluginList();

			work_port = _work_port;

			_pmanager = _plugins;


			// Credentials are attached only when both login and password are non-empty.
			if (Settings.Default.proxy_login.Length != 0 && Settings.Default.proxy_pass.Length != 0)
			{
				nproxy.Credentials = new NetworkCredential(Settings.Default.proxy_login, Settings.Default.proxy_pass);
			}
		}

		public bool IsAlive
		{
			get
			{
				return listener != null && listener.IsListening;
			}
		}

		public void Listen()
		{
			try
			{
				listener = new HttpListener();
				// HttpListener prefixes must end with "/".
				listener.Prefixes.Add(_host + @":" + work_port + "/");
				listener.Start();
				listener.BeginGetContext(new AsyncCallback(ListenerCallback), listener);
			}
			catch (PlatformNotSupportedException)
			{
				MessageBox.Show("Ваша операционная система не поддерживается. Кэширование будет работать только в пределах сессии.", "Ошибка");
				// Persists use_cache as off for later runs. Any other failure is swallowed, and
				// IsAlive then reports false.
				Settings.Default.use_cache = false;
				Settings.Default.Save();
			}
			catch (Exception)
			{ }

		}
		protected void ListenerCallback(IAsyncResult result)
		{
			try
			{
				// Re-armed first, so the next request is accepted while this one is handled. After
				// Stop this call and EndGetContext throw, and the exceptions are swallowed.
				listener.BeginGetContext(new AsyncCallback(ListenerCallback), listener);
			}
			catch { }
			try
			{
				HttpListener listener = (HttpListener)result.AsyncState;
				HttpListenerContext context = listener.EndGetContext(result);

				// Each request gets its own thread, so slow upstream calls do not block accepting.
				Thread t = new Thread(new ParameterizedThreadStart(this.workListen));
				t.Priority = ThreadPriority.AboveNormal;
				t.Start(context);
			}
			catch (Exception)
			{
			}

		}
		public void workListen(object context)
		{
			try
			{
				HttpListenerContext context1 = (HttpListenerContext)context;
				// определяем файл и формируем путь
				bool saveCacheAllow = false;
				string directory = "";
				string fname = "";
				string oldLink = "";
				//определим ответ
				HttpListenerResponse response = null;

				string result_string = "";
                byte[] result = null;

				try
				{
					response = context1.Response;

				}
				catch (Exception) { return; }

				Match m = Listener.r_tst.Match(context1.Request.RawUrl.Split('?')[0]);

				if (Settings.Default.no_images)
				{
					// Checks the whole URL, query included. Matching images outside the listed
					// exceptions get a one-byte body instead of being fetched.
					if (context1.Request.RawUrl.Contains("png")|| context1.Request.RawUrl.Contains("jpg"))
					{
						if (!context1.Request.RawUrl.Contains("map") && !context1.Request.RawUrl.Contains("login") && !context1.Request.RawUrl.Contains("forgot") && !context1.Request.RawUrl.Contains("top"))
						{
							result = new byte[1];
							response.StatusCode = 200;
							response.OutputStream.Write(result, 0, result.Length);
							response.Close();
							return;
						}
					}
				}
				// cgi-bin URLs are never cached, even when their path matches the extension
				// pattern.
				if (m.Value != "" && !context1.Request.RawUrl.Contains("cgi-bin"))
				{
					saveCacheAllow = true;

					string setLink = context1.Request.RawUrl;
					if (setLink.Contains("?"))
						setLink = setLink.Substring(0, setLink.IndexOf("?"));

					if (setLink.Contains("http://plugins"))
					{
						switch (setLink)
						{
							// Both scripts are regenerated from the PluginManager on every
							// request.
							case "http://plugins/plugins.js":
								result = _pmanager.generatePluginsJS().plugin_js;
								response.StatusCode = 200;
								response.OutputStream.Write(result, 0, result.Length);
								response.Close();
								return;
							case "http://plugins/global_params.js":
								result = _pmanager.generatePluginsJS().script_params;
								response.StatusCode = 200;
								response.OutputStream.Write(result, 0, result.Length);
								response.Close();
								return;
						}

						if (Plugins.ContainsKey(setLink))
						{
							_plugin_info plugin_info_ = (_plugin_info)Plugins[setLink];
							response.StatusCode = 200;
							response.OutputStream.Write(plugin_info_._source, 0, plugin_info_._source.Length);
							response.Close();
							return;
						}

						response.StatusCode = 404;
						response.Close();
						return;
					}

					// A hit is served from disk without contacting the server and counted in
					// Cached. A key whose file has vanished falls through to a normal fetch.
					if (LinkCache.ContainsKey(setLink)&&File.Exists((string)LinkCache[setLink]))
					{
						result=File.ReadAllBytes((string)LinkCache[setLink]);
						Interlocked.Add(ref _cached, result.Length);
						response.StatusCode = 200;
						response.OutputStream.Write(result, 0, result.Length);
						response.Close();
						return;
					}

					oldLink = setLink;

					string until_url = setLink.Substring(0, setLink.Length - context1.Request.Url.AbsolutePath.Length);
					until_url = until_url.Replace("http://", _rootCacheDir + "//");

					fname = until_url + context1.Request.Url.AbsolutePath;
					int lastslash = fname.LastIndexOf('/');
					directory = fname.Substring(0, lastslash) + "/";
					
					fname = fname.Substring(lastslash + 1);

					if (IsInsideCacheRoot(directory))
					{
						Directory.CreateDirectory(directory);
					}
					else
					{
						// The response is still proxied, but nothing is written outside the cache
						// root.
						saveCacheAllow = false;
					}
				}

				HttpWebRequest request = null;

				try
				{
					if (context1.Request.RawUrl == "http://game.dozory.ru/cgi-bin/login.cgi" && Settings.Default.autologin)
					{
						request = (HttpWebRequest)WebRequest.Create("http://game.dozory.ru/cgi-bin/login.cgi");
						// AUTOLOGIN is only a marker. It is switched to POST with a generated body
						// further down.
						request.Method = "AUTOLOGIN";
					}
					else
					{
						request = (HttpWebRequest)WebRequest.Create(context1.Request.RawUrl);
						request.Method = context1.Request.HttpMethod;
					}
					// Counts the URL length, not request body bytes.
					Interlocked.Add(ref _sended, context1.Request.RawUrl.Length);
				}
				catch { response.StatusCode = 400; response.Close(); return; }
				// Redirects are passed back to the browser instead of being followed here.
				request.AllowAutoRedirect = false;
				request.AutomaticDecompression = DecompressionMethods.None;
				HttpWebResponse response2 = null;
				//переносим заголовки

				NameValueCollection headers = context1.Request.Headers;
				foreach (string headersKey in headers.AllKeys)
				{
					try
					{
						// Headers that WebHeaderCollection refuses to take through Add throw and
						// are skipped. The main ones are then set through the properties below.
						request.Headers.Add(headersKey, headers[headersKey]);
					}
					catch	{}
				}
				try
				{
					request.UserAgent = context1.Request.UserAgent;
					request.ContentType = context1.Request.Headers["Content-Type"];
					request.Accept = context1.Request.Headers["Accept"];
					request.Headers.Add("Accept-Language","ru,en-us;q=0.7,en;q=0.3");
					request.Headers.Add("Accept-Charset", "windows-1251,utf-8;q=0.7,*;q=0.7");

					if (Settings.Default.use_gzip)
					{
						request.AutomaticDecompression = DecompressionMethods.GZip;
					}

					if (Settings.Default.use_proxy)
					{
						request.Proxy = nproxy;
					}

					if (request.Method == "POST")
					{
						// Disabled both process-wide and on this service point, so the body is
						// sent without waiting for a 100 reply.
						System.Net.ServicePointManager.Expect100Continue = false;
						request.ServicePoint.Expect100Continue = false;
						MemoryStream msg = new MemoryStream();
						// The body is buffered in full so ContentLength can be set before the
						// request stream is opened.
						context1.Request.InputStream.CopyTo(msg);
						byte[] bytes = msg.ToArray();
						request.ContentLength = bytes.Length;
						Stream stream = request.GetRequestStream();
						stream.Write(bytes, 0, bytes.Length);
						stream.Close();
					}
					else if (request.Method == "AUTOLOGIN")
					{
						request.Method = "POST";

						System.Net.ServicePointManager.Expect100Continue = false;
						request.ServicePoint.Expect100Continue = false;

						string msg = "login=" + Settings.Default.user_login + "&passwd=" + Settings.Default.user_pass + "&x=0&y=0&rm=login";

						// Encoded with the system default code page.
						byte[] bytes = Encoding.Default.GetBytes(msg);
						request.ContentLength = bytes.Length;
						Stream stream = request.GetRequestStream();
						stream.Write(bytes, 0, bytes.Length);
						stream.Close();
					}

					response2 = (HttpWebResponse)request.GetResponse();
					Stream responseStream = response2.GetResponseStream();

					string charset1 = response2.CharacterSet;
					// Used both to decode text bodies and as the response encoding.
					if (charset1 == "" || charset1 == null)
						charset1 = "KOI8-R";

					// -1 means the length is unknown. Only on this path is the body decoded to
					// text, given the plugin script tag before either </HEAD> or </head>, and
					// re-encoded in the same charset.
					if (response2.ContentLength == -1)
					{
						result_string = new StreamReader(responseStream, Encoding.GetEncoding(charset1)).ReadToEnd();
						if (context1.Request.RawUrl.Contains("html") || (context1.Request.RawUrl.Contains("cgi") && Settings.Default.use_plugins))
						{
							result_string = result_string.Replace("</HEAD>", "<SCRIPT src='http://plugins/plugins.js' type='text/javascript'></SCRIPT> \n </HEAD>");
							result_string = result_string.Replace("</head>", "<SCRIPT src='http://plugins/plugins.js' type='text/javascript'></SCRIPT> \n </head>");
						}
						result = Encoding.GetEncoding(charset1).GetBytes(result_string);

					}
					else
					{
						// Bodies with a known length are copied as raw bytes in 256-byte chunks
						// until Read returns 0.
						MemoryStream ms = new MemoryStream(Convert.ToInt32(response2.ContentLength));

						byte[] buffer = new byte[256];
						int bytes = 0;
						

						while ((bytes = responseStream.Read(buffer, 0, buffer.Length)) > 0)
						{
							ms.Write(buffer, 0, bytes);
						}
						result = ms.ToArray();
						ms.Close();
					}



					if (saveCacheAllow)
					{
						// Two requests for the same file may both miss the cache; the second one
						// writes the file again and replaces the entry.
						lock (LinkCache)
						{
							// Stores the final body, so a page with the injected script is stored
							// with it.
							using (FileStream fs = new FileStream(directory + fname, FileMode.OpenOrCreate))
							{
								fs.Write(result, 0, result.Length);
								fs.Close();
							}
							LinkCache[oldLink] = directory + fname;
						}
					}

					response.StatusCode = (int)response2.StatusCode;
					response.StatusDescription = response2.StatusDescription;
					response.ContentType = response2.ContentType;
					response.ContentEncoding = Encoding.GetEncoding(charset1);

					// result_string is only filled on the unknown-length path, so for other
					// responses the node's child text is empty.
					TreeNode tn = new TreeNode();
					tn.Text = context1.Request.RawUrl;
					tn.Nodes.Add(result_string);

					if (Settings.Default.show_requests)
					{
						// Invoke runs the tree update on the thread that owns the control.
						_main.mdebug.Invoke(new UpdateList(_main.mdebug.UpdateList), new object[] { tn });
					}
					
					for (int i = 0; i < response2.Headers.Count; i++)
					{
						string key = response2.Headers.Keys[i];
						try
						{
							// Headers the listener response refuses are skipped one by one.
							response.Headers.Add(key, ((NameValueCollection)response2.Headers)[i]);
						}
						catch { }
					}
					response2.Close();
					// result is null only when the body came back empty of content handling, and
					// then only the status and headers go back.
					if (result != null)
					{
						Interlocked.Add(ref _loaded, result.Length);
						response.OutputStream.Write(result, 0, result.Length);
					}
					response.Close();



				}
				catch (WebException webEx)
				{
					// Error statuses arrive as WebException. Their status and headers are
					// forwarded but no body. Without a server response, the browser response is
					// closed without changing its status.
					HttpWebResponse errorResponse = (HttpWebResponse)webEx.Response;
					if (errorResponse != null)
					{
						{
							for (int i = 0; i < errorResponse.Headers.Count; i++)
							{
								string key = errorResponse.Headers.Keys[i];
								try
								{
									response.Headers.Add(key, ((NameValueCollection)errorResponse.Headers)[i]);
								}
								catch { }
							}
							response.StatusCode = (int)errorResponse.StatusCode;
							response.StatusDescription = errorResponse.StatusDescription;
							errorResponse.Close();
						}
					}

					response.Close();
					return;
				}
				catch (Exception)
				{
					if (response2 != null) response2.Close();
					// Any other failure after the request was built becomes a 500.
					response.StatusCode = 500;
					response.Close();
					return;
				}

			}
			catch
			{
			}
		}

		public void Start()
		{
			// Listen returns right after arming the accept, so this thread ends quickly and
			// requests run on callback and worker threads.
			Thread = new Thread(new ThreadStart(Listen));
			Thread.Priority = ThreadPriority.Normal;
			Thread.Start();
			
		}
		public void Stop()
		{
			try
			{
				// Stopping the listener makes pending accepts fail, which ListenerCallback
				// swallows.
				this.Thread.Abort();
				listener.Stop();
			}
			catch (Exception)
			{ }
		}
	}

}
