/*
 * Stores string, Boolean and integer settings under a key in the current user's registry, with one
 * subkey per group.
 */
using System;
using Microsoft.Win32;

internal sealed class ConfigStore {
	private RegistryKey key;

	public ConfigStore (string name, bool writable) {
		// CreateSubKey opens the key or creates it if missing; Close must run when done to release
		// it.
		key = Registry.CurrentUser.CreateSubKey (name, writable);
	}

	public void SetValue (string group, string name, string value, bool flush) {
		Write (group, name, value, flush);
	}

	public void SetValue (string group, string name, bool value, bool flush) {
		// Booleans are stored as the text True or False, which Convert.ToBoolean parses back on
		// read.
		Write (group, name, value.ToString (), flush);
	}

	public void SetValue (string group, string name, int value, bool flush) {
		Write (group, name, value, flush);
	}

	public string GetValue (string group, string name, string defaultValue) {
		return Convert.ToString (Read (group, name, defaultValue));
	}

	public bool GetValue (string group, string name, bool defaultValue) {
		return Convert.ToBoolean (Read (group, name, defaultValue));
	}

	public int GetValue (string group, string name, int defaultValue) {
		return Convert.ToInt32 (Read (group, name, defaultValue));
	}

	public void Close () {
		key.Close ();
	}

	private void Write (string group, string name, object value, bool flush) {
		// Each write opens or creates the group subkey and disposes it afterwards; flush pushes
		// the change to disk right away.
		using (RegistryKey groupKey = key.CreateSubKey (group)) {
			groupKey.SetValue (name, value);
			if (flush) {
				groupKey.Flush ();
			}
		}
	}

	private object Read (string group, string name, object defaultValue) {
		using (RegistryKey groupKey = key.OpenSubKey (group)) {
			// A missing group and a missing value both yield defaultValue.
			return groupKey == null ? defaultValue : groupKey.GetValue (name, defaultValue);
		}
	}
}
