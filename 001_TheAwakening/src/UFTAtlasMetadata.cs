/*
 * Serializable atlas description: a texture, a name and an array of entries. Each entry records a
 * source asset path, the pixel and UV rectangles of a sprite inside the texture, a pivot, and
 * whether the sprite was trimmed. GetByName finds entries through a name-to-index map that is not
 * serialized and is built lazily on the first lookup.
 */
using UnityEngine;
using System;
using System.Collections.Generic;


[Serializable]
public class UFTAtlasEntryMetadata {
	[SerializeField]
	public string					_name;
	
	[SerializeField]
	public string					_assetPath;
	
	[SerializeField]
	public Rect						_pixelRect;

	[SerializeField]
	public Rect						_uvRect;

	[SerializeField]
	public Vector2					_pivot;

	[SerializeField]
	public bool						_isTrimmed;

	public UFTAtlasEntryMetadata(string name, string assetPath, Rect pixelRect, Rect uvRect, bool isTrimmed, Vector2 pivot) {
		
		_name = name;
		_assetPath = assetPath;
		_pixelRect = pixelRect;
		_uvRect = uvRect;
		_isTrimmed = isTrimmed;
		_pivot = pivot;
	}
	
	

	public string assetPath {
		get {return _assetPath;}
	}

	public bool isTrimmed {
		get {return _isTrimmed;}
	}
	
	public string name {
		get {return _name;}
	}

	public Rect pixelRect {
		get {return _pixelRect;}
	}

	public Rect uvRect {
		get {return _uvRect;}
	}
}


[Serializable]
public class UFTAtlasMetadata : ScriptableObject {
	[SerializeField]
	public UFTAtlasEntryMetadata[]	entries;

	[SerializeField]
	public Texture2D				texture;
	
	[SerializeField]
	public string 					atlasName;
	
	[NonSerialized]
	private Dictionary<string,int>	nameMap;
		
	public UFTAtlasEntryMetadata GetByName(string name) {

		// Built once from entries as they are at the first call; when names are duplicated, the
		// later index wins.
		if(nameMap == null) {
			nameMap = new Dictionary<string, int>();
			for(int i=0; i<entries.Length; i++) {
				nameMap[entries[i].name] = i;
			}
		}
				
		// An unknown name returns null rather than throwing.
		if(nameMap.ContainsKey(name))
			return entries[nameMap[name]];
		else
			return null;
	}
}
