/*
 * Exception that records the path of a texture and uses the default base message.
 */
using System;

public class TextureDoesNotExistsException : Exception {
	public string texturePath;
	public TextureDoesNotExistsException(string path) : base() {
		
		texturePath = path;
	}
}
