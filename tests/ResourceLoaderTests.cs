/*
 * Each test builds its own Resources folder on disk, writes files named by story number, and
 * checks what ResourceLoader returns. The tests check per-story counts and pages, that clip and
 * sprite lists are cached after the first call while text is reread, and that missing text throws.
 */
using System;
using System.Collections;
using System.IO;
using Xunit;

// One class: the tests share the Resources folder and static fields, so they run one at a time.
public class ResourceLoaderTests {
	/// <summary>
	/// xUnit runs this before every Fact. The cached static lists must be reset, or a list built in
	/// an earlier test would be returned.
	/// </summary>
	public ResourceLoaderTests() {
		if(Directory.Exists("Resources"))
			Directory.Delete("Resources", true);
		ResourceLoader.story1Clips = ResourceLoader.story2Clips = ResourceLoader.story3Clips = null;
		ResourceLoader.story1Sprite = ResourceLoader.story2Sprite = ResourceLoader.story3Sprite = null;
	}

	/// <summary>
	/// The empty default text is enough, since the stub picks an asset's type from the extension
	/// alone.
	/// </summary>
	static void write(string path, string text = "") {
		path = Path.Combine("Resources", path);
		Directory.CreateDirectory(Path.GetDirectoryName(path));
		File.WriteAllText(path, text);
	}

	// Story N's folder gets N files, so a story that reads another's folder counts wrong.
	static void writeStories(string folder, string extension) {
		// For example, story 2 with "_sounds/" and ".wav" writes bts02_sounds/0.wav and
		// bts02_sounds/1.wav.
		for(int story = 1; story <= 3; story++)
			for(int i = 0; i < story; i++)
				write("bts0" + story + folder + i + extension);
	}

	[Fact]
	public void clipsLoadEachStorysFolder() {
		writeStories("_sounds/", ".wav");
		Assert.Single(ResourceLoader.getStory1Clips());
		Assert.Equal(2, ResourceLoader.getStory2Clips().Count);
		Assert.Equal(3, ResourceLoader.getStory3Clips().Count);
	}

	[Fact]
	public void spritesLoadEachStorysFolder() {
		writeStories("_sprites/", ".png");
		Assert.Single(ResourceLoader.getStory1Sprite());
		Assert.Equal(2, ResourceLoader.getStory2Sprite().Count);
		Assert.Equal(3, ResourceLoader.getStory3Sprite().Count);
	}

	[Fact]
	public void textLoadsEachStorysPages() {
		for(int story = 1; story <= 3; story++)
			write("bts0" + story + "_text.json", "{\"pages\":[\"" + story + "\"]}");
		Assert.Equal(new[] { "1" }, ResourceLoader.getStory1Text().pages);
		Assert.Equal(new[] { "2" }, ResourceLoader.getStory2Text().pages);
		Assert.Equal(new[] { "3" }, ResourceLoader.getStory3Text().pages);
	}

	[Fact]
	public void clipAndSpriteListsAreBuiltOnce() {
		Func<ICollection>[] getters = {
			ResourceLoader.getStory1Clips, ResourceLoader.getStory2Clips, ResourceLoader.getStory3Clips,
			ResourceLoader.getStory1Sprite, ResourceLoader.getStory2Sprite, ResourceLoader.getStory3Sprite,
		};
		// Missing folders give empty lists, not null, and files added later are not seen.
		foreach(var get in getters)
			Assert.Empty(get());
		// These files come after the getters above have already cached their empty lists.
		writeStories("_sounds/", ".wav");
		writeStories("_sprites/", ".png");
		foreach(var get in getters)
			Assert.Empty(get());
	}

	[Fact]
	public void textIsReadAnewOnEachCall() {
		write("bts01_text.json", "{\"pages\":[\"old\"]}");
		// The result is discarded; this call only ensures a read happened before the file changes.
		ResourceLoader.getStory1Text();
		write("bts01_text.json", "{\"pages\":[\"new\"]}");
		Assert.Equal(new[] { "new" }, ResourceLoader.getStory1Text().pages);
	}

	[Fact]
	public void absentTextThrows() {
		// With no file, the stub's Resources.Load returns null, and the test expects that to come
		// out as a NullReferenceException.
		Assert.Throws<NullReferenceException>(() => ResourceLoader.getStory1Text());
	}
}
