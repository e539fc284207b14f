/*
 * Checks the blending scene by dragging objects and advancing frames until a condition holds. The
 * first test plays the whole flow. Each ingredient dragged onto the blender must leave the drag
 * list, slide away and raise the liquid. Capping the blender shows the on/off button. The first
 * press blends, the second removes the button and the cap, and pouring into the glass fills the
 * drink and starts the fireworks. The other tests check that a drop away from the blender puts an
 * ingredient back, and that the cap and blender ignore drags while ingredients remain.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BlendingTests
{
	[Fact]
	public void PlayThroughFillsTheGlass ()
	{
		Bar_BlendingScene scene = Scenes.Blending ();
		Transform blender = scene.blender.transform;
		SpriteRenderer liquid = blender.Find ("liquid").GetComponent<SpriteRenderer> ();
		SpriteRenderer drink = scene.glass.transform.Find ("Drink").GetComponent<SpriteRenderer> ();

		// The list is copied because each drag removes the item from scene.arrayOfItemsToDrag, and
		// enumerating the live list would see it change mid-loop.
		foreach (GameObject item in scene.arrayOfItemsToDrag.ToList ()) {
			Scenes.Drag (item, blender.position);
			Assert.DoesNotContain (item, scene.arrayOfItemsToDrag);
			// This is an exact float compare, so the scene must set x to 11.77 exactly, not just
			// approach it.
			Assert.True (Scenes.RunUntil (() => item.transform.position.x == 11.77f), item.name + " did not leave");
			// For a "Bowl" item, the blender child with the same name must reach a y scale of 1.
			if (item.name.EndsWith ("Bowl"))
				Assert.Equal (1, blender.Find (item.name).localScale.y);
		}
		Assert.True (liquid.size.y > 0.5f);

		Transform cap = blender.Find ("Cap");
		Scenes.Drag (cap.gameObject, blender.position);
		Assert.True (Scenes.RunUntil (() => scene.blenderButton.activeSelf));

		Button button = scene.blenderButton.GetComponent<Button> ();
		GameObject offSymbol = scene.blenderButton.transform.Find ("OffSymbol").gameObject;
		// The scene method is called directly with OffSymbol. The button must be non-interactable
		// while blending runs and interactable again once it ends, with the liquid then above
		// 1.36.
		scene.blenderOnOffButton (offSymbol);
		Assert.False (button.interactable);
		Assert.True (Scenes.RunUntil (() => button.interactable));
		Assert.True (liquid.size.y > 1.36f);

		// The reference is kept because the second press sets scene.blenderButton to null, and the
		// inactive check needs the object itself.
		GameObject buttonObject = scene.blenderButton;
		scene.blenderOnOffButton (offSymbol);
		Assert.True (Scenes.RunUntil (() => scene.blenderButton == null));
		Assert.Null (cap.parent);
		Assert.False (buttonObject.activeSelf);
		// After blending, no active blender child may still carry the name of one of the
		// Scenes.Ingredients.
		Assert.DoesNotContain (Enumerable.Range (0, blender.childCount).Select (blender.GetChild),
			layer => layer.gameObject.activeSelf && Scenes.Ingredients.Contains (layer.name));

		Scenes.Drag (scene.blender, scene.glass.transform.position);
		Assert.True (Scenes.RunUntil (() => scene.nextButton.activeSelf));
		// The poured drink must land between 0.969 and 0.976 high while the blender's liquid drops
		// to zero or below.
		Assert.InRange (drink.size.y, 0.969f, 0.976f);
		Assert.True (liquid.size.y <= 0);
		Assert.True (scene.fireworkPS.isPlaying);
	}

	[Fact]
	public void IngredientLetGoBeforeTheBlenderGoesBack ()
	{
		// Only these two items are loaded, and the test treats the first entry as the pan.
		Bar_BlendingScene scene = Scenes.Blending ("ChocolatePan", "Sugar");
		GameObject pan = scene.arrayOfItemsToDrag [0];
		Vector3 start = pan.transform.position;

		// The drop point (5, -4, 0) is away from the blender. The pan must return to its start,
		// keep its sorting orders of 5 and 0 and stay draggable.
		Scenes.Drag (pan, new Vector3 (5, -4, 0));

		Assert.Equal (start, pan.transform.position);
		Assert.Equal (5, pan.GetComponent<SpriteRenderer> ().sortingOrder);
		Assert.Equal (0, pan.transform.Find ("MeltedChocolate").GetComponent<SpriteRenderer> ().sortingOrder);
		Assert.Contains (pan, scene.arrayOfItemsToDrag);
	}

	[Fact]
	public void CapAndBlenderCannotBePickedWhileIngredientsAreLeft ()
	{
		Bar_BlendingScene scene = Scenes.Blending ("Sugar");
		Transform cap = scene.blender.transform.Find ("Cap");
		Vector3 capStart = cap.position, blenderStart = scene.blender.transform.position;

		// Both drags and 1.5 s of frames run under capture, and no "ButtonClick" may appear in the
		// output.
		string printed = Device.Printed (() => {
			Scenes.Drag (cap.gameObject, blenderStart);
			Scenes.Drag (scene.blender, scene.glass.transform.position);
			Scenes.Run (1.5f);
		});

		Assert.DoesNotContain ("ButtonClick", printed);
		Assert.Equal (capStart, cap.position);
		Assert.Equal (blenderStart, scene.blender.transform.position);
		Assert.False (scene.blenderButton.activeSelf);
	}
}
