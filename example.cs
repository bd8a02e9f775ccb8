/*
 * Directives make this a single-file program built against the ResourceLoader project with AOT
 * publishing off; each story's text, clips and sprites are fetched in order.
 */
#:project src/ResourceLoader.csproj
#:property PublishAot=false
// Plays the game scripts' part: loads each story through ResourceLoader and prints it.
print(1, ResourceLoader.getStory1Text(), ResourceLoader.getStory1Clips().Count, ResourceLoader.getStory1Sprite().Count);
print(2, ResourceLoader.getStory2Text(), ResourceLoader.getStory2Clips().Count, ResourceLoader.getStory2Sprite().Count);
print(3, ResourceLoader.getStory3Text(), ResourceLoader.getStory3Clips().Count, ResourceLoader.getStory3Sprite().Count);

static void print(int story, JSONStory text, int clips, int sprites) {
	// Pages are joined with " / ", so pages "A" and "B" print as "Story 1: A / B"; a null pages
	// array makes string.Join throw.
	Console.WriteLine("Story " + story + ": " + string.Join(" / ", text.pages));
	Console.WriteLine("  " + clips + " clips, " + sprites + " sprites");
}
