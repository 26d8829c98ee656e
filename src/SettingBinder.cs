/*
 * Reads and writes typed named values in one group of a ConfigStore opened for the constructor's
 * key. Save and Load switch on ValueKind to cast the object to string, bool or int before calling
 * the store, and Release closes the store and must come last.
 */
using System;
using System.Data.Common;

internal sealed class SettingBinder {
	private string groupName;
	private ConfigStore store;
	private ConfigSection section;
	private string key;

	public SettingBinder (ConfigSection section, string groupName, string key) {
		SetSection (section);
		this.groupName = groupName;
		SetKey (key);
		// The store keeps the constructor's key, so a later SetKey changes only the field.
		store = new ConfigStore (key, true);
	}

	public ConfigSection GetSection () {
		return section;
	}

	public void SetSection (ConfigSection value) {
		section = value;
	}

	public string GetKey () {
		return key;
	}

	public void SetKey (string value) {
		key = value;
	}

	public void Save (string name, ValueKind kind, object value) {
		switch (kind) {
		case ValueKind.String:
			store.SetValue (groupName, name, (string)value, true);
			return;
		case ValueKind.Boolean:
			store.SetValue (groupName, name, (bool)value, true);
			return;
		case ValueKind.Integer:
			store.SetValue (groupName, name, (int)value, true);
			return;
		// Other kinds are ignored and nothing is written.
		default:
			return;
		}
	}

	/// <summary>
	/// Returns null for an unhandled kind, and a defaultValue of the wrong type throws
	/// InvalidCastException.
	/// </summary>
	public object Load (string name, ValueKind kind, object defaultValue) {
		object result = null;
		switch (kind) {
		case ValueKind.String:
			result = store.GetValue (groupName, name, (string)defaultValue);
			break;
		case ValueKind.Boolean:
			result = store.GetValue (groupName, name, (bool)defaultValue);
			break;
		case ValueKind.Integer:
			result = store.GetValue (groupName, name, (int)defaultValue);
			break;
		default:
			break;
		}
		return result;
	}

	public void Release () {
		store.Close ();
		store = null;
	}
}
