/*
 * Wraps a Newtonsoft JToken so JSON can be read and written with C# dynamic member and index
 * syntax. Parse builds the token, optionally narrows it with JSONPath, and stores a flat key/value
 * map from MacrosHelper. Each Try* override forwards to a public Get or Set method and turns any
 * exception into a failed binding. Reads wrap child tokens without copying, so writes through a
 * child change the parent's tree.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using CyneRex.JXParser.Helpers;

namespace CyneRex.JXParser
{
	public class JsonDynamic : DynamicObject, IEnumerable, IJXDynamic, IJXDynamicMemebers
	{
		private JToken _jsonResponse;

		/// <summary>
		/// Flat key/value map from MacrosHelper.GetAllValue; Parse sets it, GetAllMembersList fills
		/// it lazily and Clone copies it.
		/// </summary>
		private Dictionary<string, string> _allKeysValues = new Dictionary<string, string>();

		internal Dictionary<string, string> KeysValuesCache { get; private set; }

		private JsonDynamic(JToken jObject)
		{
			this._jsonResponse = jObject;
			this.KeysValuesCache = new Dictionary<string, string>();
		}

		public JsonDynamic()
		{
			this._jsonResponse = JsonDynamic.NewObject()._jsonResponse;
			this.KeysValuesCache = new Dictionary<string, string>();
		}

		/// <summary>
		/// The token is deep-cloned so edits to the copy never reach this tree; KeysValuesCache
		/// starts empty.
		/// </summary>
		public JsonDynamic Clone()
		{
			return new JsonDynamic()
			{
				_jsonResponse = this._jsonResponse.DeepClone(),
				_allKeysValues = (from x in this._allKeysValues
					select new { Key=string.Copy(x.Key), Value=string.Copy(x.Value) }).ToDictionary(y => y.Key, y => y.Value)
			};
		}

		/// <summary>
		/// Replaces this instance's contents in place; malformed JSON surfaces as the exception
		/// from Parse, other failures as a generic one.
		/// </summary>
		public void FromString(string source)
		{
			JsonDynamic dynamic = JsonDynamic.Parse(source, null);
			if (dynamic == null)
			{
				throw new Exception("JSON string parsing error");
			}
			this._jsonResponse = dynamic._jsonResponse;
			this._allKeysValues = dynamic._allKeysValues;
			this.KeysValuesCache.Clear();
		}

		/// <summary>
		/// Malformed JSON throws with the reader's message; later failures, as in SelectElements or
		/// MacrosHelper, return null. With jsonPath, '$.items[*]' over three items gives an array
		/// with Count 3.
		/// </summary>
		public static JsonDynamic Parse(string source, string jsonPath = null)
		{
			JsonDynamic jsonDynamic;
			try
			{
				JsonDynamic jsonDynamic1 = new JsonDynamic(JToken.Parse(source));
				if (jsonPath != null)
				{
					jsonDynamic1 = jsonDynamic1.SelectElements(jsonPath);
				}
				jsonDynamic1._allKeysValues = MacrosHelper.GetAllValue(jsonDynamic1, true);
				jsonDynamic = jsonDynamic1;
			}
			catch (JsonReaderException jsonReaderException)
			{
				throw new Exception(jsonReaderException.Message, jsonReaderException);
			}
			catch (Exception)
			{
				jsonDynamic = null;
			}
			return jsonDynamic;
		}

		public static JsonDynamic NewObject()
		{
			JsonDynamic jsonDynamic = new JsonDynamic(JToken.FromObject(new JObject()));
			return jsonDynamic;
		}

		public static JsonDynamic NewArray(int count)
		{
			List<JObject> jObjects = new List<JObject>();
			for (int i = 0; i < count; i++)
			{
				jObjects.Add(new JObject());
			}
			JsonDynamic jsonDynamic = new JsonDynamic(JToken.FromObject(new JArray((object)jObjects)));
			return jsonDynamic;
		}

		public override bool TryGetMember(GetMemberBinder binder, out object result)
		{
			result = null;
			string name = binder.Name;
			try
			{
				result = this.GetMember(name);
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// 'Count' is special only on arrays. Tokens with children, and arrays even when empty, are
		/// wrapped; others go through ToObject&lt;object&gt;. A missing property yields a null
		/// lookup, so HasValues throws and the binding fails.
		/// </summary>
		public object GetMember(string name)
		{
			object obj;
			if (name == "Count" && this._jsonResponse.Type == JTokenType.Array)
			{
				obj = this._jsonResponse.Count();
			}
			else if (this._jsonResponse[name].HasValues || this._jsonResponse[name].Type == JTokenType.Array)
			{
				obj = new JsonDynamic(this._jsonResponse[name]);
			}
			else
			{
				obj = this._jsonResponse[name].ToObject<object>();
			}
			return obj;
		}

		public override bool TryGetIndex(GetIndexBinder binder, object[] indexes, out object result)
		{
			result = null;
			try
			{
				// Only the first index is used and it must be a boxed int; anything else fails the
				// binding.
				int num = (int)indexes[0];
				result = this.GetIndex(num);
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}

		public object GetIndex(object index)
		{
			int num = (int)index;
			object obj = (this._jsonResponse[num].HasValues ? new JsonDynamic(this._jsonResponse[num]) : this._jsonResponse[num].ToObject<object>());
			return obj;
		}

		public override bool TrySetMember(SetMemberBinder binder, object value)
		{
			string name = binder.Name;
			try
			{
				this.SetMember(name, value);
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Another JsonDynamic contributes its token, null becomes a JSON null and anything else is
		/// serialized with JToken.FromObject.
		/// </summary>
		public void SetMember(string name, object value)
		{
			JsonDynamic jsonDynamic = value as JsonDynamic;
			JToken item = (jsonDynamic != null ? jsonDynamic._jsonResponse : (value == null ? JValue.CreateNull() : JToken.FromObject(value)));
			this._jsonResponse[name] = item;
		}

		public override bool TrySetIndex(SetIndexBinder binder, object[] indexes, object value)
		{
			try
			{
				int num = (int)indexes[0];
				this.SetIndex(num, value);
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}

		public void SetIndex(object index, object value)
		{
			int num = (int)index;
			JsonDynamic jsonDynamic = value as JsonDynamic;
			JToken item = (jsonDynamic != null ? jsonDynamic._jsonResponse : (value == null ? JValue.CreateNull() : JToken.FromObject(value)));
			this._jsonResponse[num] = item;
		}

		public IEnumerator GetEnumerator()
		{
			// A non-array yields itself once, so foreach works the same on single values and
			// arrays.
			if (this._jsonResponse.Type != JTokenType.Array)
			{
				yield return this;
				yield break;
			}
			dynamic data = this;
			for (int i = 0; i < data.Count; i++)
			{
				yield return data[i];
			}
		}

		public List<string> GetMembersList()
		{
			List<string> strs = new List<string>();
			if (this._jsonResponse.Type != JTokenType.Array)
			{
				foreach (JProperty jProperty in this._jsonResponse.Children<JProperty>())
				{
					strs.Add(jProperty.Name);
				}
			}
			else
			{
				strs.Add("Count");
				for (int i = 0; i < this._jsonResponse.ToObject<JArray>().Count; i++)
				{
					strs.Add(string.Format("[{0}]", i));
				}
			}
			return strs;
		}

		/// <summary>
		/// The map is computed only when it is empty and MacrosHelper.GetAllValueEmpty is set;
		/// otherwise the stored map, possibly empty, is returned.
		/// </summary>
		public Dictionary<string, string> GetAllMembersList()
		{
			if (this._allKeysValues.Count == 0 && MacrosHelper.GetAllValueEmpty)
			{
				this._allKeysValues = MacrosHelper.GetAllValue(this, false);
			}
			return this._allKeysValues;
		}

		public override string ToString()
		{
			return this._jsonResponse.ToString();
		}

		/// <summary>
		/// Each match, scalar or not, fills one slot of a new array via SetIndex; no matches give
		/// an empty array.
		/// </summary>
		public JsonDynamic SelectElements(string jPath)
		{
			IList<JToken> jTokens = this._jsonResponse.SelectTokens(jPath).ToList<JToken>();
			dynamic array = JsonDynamic.NewArray(jTokens.Count);
			for (int i = 0; i < jTokens.Count; i++)
			{
				JsonDynamic jsonDynamic = JsonDynamic.NewObject();
				jsonDynamic._jsonResponse = jTokens[i];
				array[i] = jsonDynamic;
			}
			JsonDynamic jsonDynamic1 = array;
			return jsonDynamic1;
		}

		public static string Beautify(string jsonInput)
		{
			return JsonDynamic.Parse(jsonInput, null)?._jsonResponse.ToString(Newtonsoft.Json.Formatting.Indented, new JsonConverter[0]);
		}
	}
}
