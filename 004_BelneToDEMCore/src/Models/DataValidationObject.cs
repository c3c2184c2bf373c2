/*
 * Collects validation messages keyed by property name. Setting the indexer stores the raw value
 * with its translated text, IsValid holds only while no entry exists, and GetAllMessages joins the
 * texts. None of these members removes an entry.
 */
using System;
using System.Collections.Generic;

namespace BelneTo.DEM.Core.Models
{
	public class DataValidationObject : ObservableObject
	{
		public DataValidationObject(ITranslation translation)
		{
			this.translation = translation;

			parametars = new Dictionary<string, Parametar>();
		}

		public bool IsValid
		{
			get
			{
				return parametars.Count <= 0;
			}
		}
		public bool ValidationContainsKey(string propName)
			=> parametars.ContainsKey(propName);
		public object this[string propertyName]
		{
			get
			{
				if (parametars?.ContainsKey(propertyName) ?? false)
				{
					return parametars[propertyName];
				}
				else
				{
					return new NullParametar(propertyName);
				}
			}
			set
			{
				AddOrUpdateProperty(propertyName, value);
				OnPropertyChanged($"Item[{propertyName}]");
			}
		}

		public void RaisePropertyChanged(string propertyName)
		{
			if (parametars.ContainsKey(propertyName))
			{
				OnPropertyChanged($"Item[{propertyName}]");
			}
			else
			{
				OnPropertyChanged($"{propertyName}");
			}
		}


		/// <summary>
		/// Puts a newline before each text, so A and B give a leading newline, A, a newline, B;
		/// with no entries the result is empty.
		/// </summary>
		public string GetAllMessages()
		{
			var message = string.Empty;

			foreach (var param in parametars)
			{
				message += Environment.NewLine + param.Value.StringValue;
			}

			return message;
		}
		/// <summary>
		/// The value must be non-null, because its ToString text is the key looked up in the
		/// translation.
		/// </summary>
		public void AddOrUpdateProperty(string propertyName, object value)
		{
			if (parametars.ContainsKey(propertyName))
			{
				parametars[propertyName].Value = value;
				parametars[propertyName].StringValue = translation[value.ToString()];
			}
			else
			{
				var tmpParam = new Parametar(propertyName, value);
				tmpParam.StringValue = translation[value.ToString()];
				parametars.Add(tmpParam.Name, tmpParam);
			}
		}

		protected readonly Dictionary<string, Parametar> parametars;
		protected readonly ITranslation translation;
	}
}
