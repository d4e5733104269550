/*
 * Wraps another localizer and overrides chosen string ids. A lookup checks the replacement
 * dictionary first and falls back to the wrapped localizer for any id that has no replacement.
 */
using System;
using System.Collections.Generic;
using DevExpress.Utils.Localization;
using DevExpress.XtraEditors.Controls;

public class DynamicLocalizer : Localizer
{
	private Dictionary<StringId, string> _replacements;

	private XtraLocalizer<StringId> _baseLocalizer;

	public DynamicLocalizer(XtraLocalizer<StringId> baseLocalizer)
	{
		_baseLocalizer = baseLocalizer;
		_replacements = new Dictionary<StringId, string>();
	}

	public override string GetLocalizedString(StringId id)
	{
		if (_replacements.TryGetValue(id, out var value))
		{
			return value;
		}
		return _baseLocalizer.GetLocalizedString(id);
	}

	/// <summary>
	/// This throws if the id already has a replacement; the indexer setter overwrites instead.
	/// </summary>
	public void Add(StringId key, string value)
	{
		_replacements.Add(key, value);
	}

	public bool Remove(StringId key)
	{
		return _replacements.Remove(key);
	}

	public bool TryGetReplacement(StringId key, out string value)
	{
		return _replacements.TryGetValue(key, out value);
	}

	public string this[StringId id]
	{
		get
		{
			// This throws for an id with no replacement, while GetLocalizedString falls back to
			// the base localizer.
			return _replacements[id];
		}
		set
		{
			Dictionary<StringId, string> replacements = _replacements;
			StringId key = id;
			string text = value;
			// A null value is rejected before it is stored, and an existing entry for the id is
			// overwritten.
			if ((object)text == null)
			{
				throw new ArgumentNullException(A.StringStore.Get(614));
			}
			replacements[key] = text;
		}
	}
}
