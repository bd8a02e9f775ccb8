/*
 * Loads the audio clips, sprites and JSON text of three stories from Unity's Resources folders
 * into static fields. Each clip and sprite getter fills its list on the first call and returns
 * that same list on later calls. Each text getter reloads and reparses its asset on every call and
 * overwrites the field. Because the fields are public, setting one to null makes the next getter
 * call load it again.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public static class ResourceLoader {
	
	public static List<AudioClip> story1Clips;
	public static List<AudioClip> story2Clips;
	public static List<AudioClip> story3Clips;
	
	// Text
	public static JSONStory story1Text;
	public static JSONStory story2Text;
	public static JSONStory story3Text;
	
	// Images
	public static List<Sprite> story1Sprite;
	public static List<Sprite> story2Sprite;
	public static List<Sprite> story3Sprite;
	
	public static List<AudioClip> getStory1Clips() {
		
		// Loading happens only when the list is null, so an empty folder gives an empty list that
		// is kept and never reloaded.
		if(story1Clips == null) {
			story1Clips = new List<AudioClip>();			
			// LoadAll with typeof(AudioClip) returns only assets of that type under the path,
			// which is why the cast below holds.
			foreach(var o in Resources.LoadAll("bts01_sounds", typeof(AudioClip)))
			{
				AudioClip ac = (AudioClip)o;
				story1Clips.Add(ac);
			}
		}
		return story1Clips;
	}
	
	public static List<AudioClip> getStory2Clips() {
		
		if(story2Clips == null) {
			story2Clips = new List<AudioClip>();			
			foreach(var o in Resources.LoadAll("bts02_sounds", typeof(AudioClip)))
			{
				AudioClip ac = (AudioClip)o;
				story2Clips.Add(ac);
			}
		}
		return story2Clips;
	}
	
	public static List<AudioClip> getStory3Clips() {
		
		if(story3Clips == null) {
			story3Clips = new List<AudioClip>();			
			foreach(var o in Resources.LoadAll("bts03_sounds", typeof(AudioClip)))
			{
				AudioClip ac = (AudioClip)o;
				story3Clips.Add(ac);
			}
		}
		return story3Clips;
	}
	
	public static JSONStory getStory1Text() {
		// If no TextAsset by this name exists, Load returns null and the ToString call throws a
		// NullReferenceException.
		TextAsset fileData = (TextAsset)Resources.Load("bts01_text", typeof(TextAsset));
		string jsonString = fileData.ToString();
		// JsonUtility fills the serializable fields of JSONStory whose names match JSON keys, and
		// it ignores any other keys.
		story1Text = JsonUtility.FromJson<JSONStory>(jsonString);
		return story1Text;
	}
	
	public static JSONStory getStory2Text() {
		TextAsset fileData = (TextAsset)Resources.Load("bts02_text", typeof(TextAsset));
		string jsonString = fileData.ToString();
		story2Text = JsonUtility.FromJson<JSONStory>(jsonString);
		return story2Text;
	}
	
	public static JSONStory getStory3Text() {
		TextAsset fileData = (TextAsset)Resources.Load("bts03_text", typeof(TextAsset));
		string jsonString = fileData.ToString();
		story3Text = JsonUtility.FromJson<JSONStory>(jsonString);
		return story3Text;
	}
	
	// Loading sprites
	public static List<Sprite> getStory1Sprite() {
		
		// This uses the same load-once pattern as the clip getters, with one cache per story.
		if(story1Sprite == null) {
			story1Sprite = new List<Sprite>();			
			foreach(var o in Resources.LoadAll("bts01_sprites", typeof(Sprite)))
			{
				Sprite sprite = (Sprite)o;
				story1Sprite.Add(sprite);
			}
		}
		return story1Sprite;
	}
	
	public static List<Sprite> getStory2Sprite() {
		
		if(story2Sprite == null) {
			story2Sprite = new List<Sprite>();			
			foreach(var o in Resources.LoadAll("bts02_sprites", typeof(Sprite)))
			{
				Sprite sprite = (Sprite)o;
				story2Sprite.Add(sprite);
			}
		}
		return story2Sprite;
	}
	
	public static List<Sprite> getStory3Sprite() {
		
		if(story3Sprite == null) {
			story3Sprite = new List<Sprite>();			
			foreach(var o in Resources.LoadAll("bts03_sprites", typeof(Sprite)))
			{
				Sprite sprite = (Sprite)o;
				story3Sprite.Add(sprite);
			}
		}
		// The cached list itself is returned, so a caller that changes it also changes what later
		// calls return.
		return story3Sprite;
	}
}
