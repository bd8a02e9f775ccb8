/// <summary>
/// A story's text in the form JsonUtility reads: one text a page.
/// </summary>
[System.Serializable]
public class JSONStory {
	public string[] pages;
}
