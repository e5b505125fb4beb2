/*
 * Shows the objective text for the level picked on the select screen. Start copies the static
 * level number that LevelManager.LoadLevel stores, gets the Text component on this same GameObject
 * and writes the sentence for that level. Levels 1 to 80 each have a case. Any other number leaves
 * the text as it was set in the scene, including 0, which the static holds before a level is
 * picked. A few cases also move the text anchor.
 */
using UnityEngine;
using UnityEngine.UI;


public class LevelDescription : MonoBehaviour
{
	/// <summary>
	/// A copy of LevelManager.selectedLevelno taken once in Start, so later changes to the static
	/// do not update the shown text.
	/// </summary>
	private int level;
	/// <summary>
	/// Fetched from this same GameObject. If no Text is attached, GetComponent returns null and the
	/// first assignment in the switch throws.
	/// </summary>
	private Text txt_level_description;
	void Start ()
	{
		// Static fields survive scene loads, so the number chosen in the previous scene is still
		// here when this scene starts.
		level = LevelManager.selectedLevelno;

		txt_level_description = GetComponent<Text> ();


		// Case labels are the one-based level numbers the player sees. LevelController reads its
		// arrays at level minus one for the same number, so level 1 uses element 0.
		switch (level) {
		// Most cases set only the text, so the alignment stays whatever the Text component was
		// given in the scene.
		case 1:
			txt_level_description.text = "Draw any shape";
			break;
		case 2:
			txt_level_description.text = "Make the ball touch the left wall";
			break;
		case 3:
			txt_level_description.text = "Tilt the Object otherside";
			break;
		case 4:
			txt_level_description.text = "Get the ball out of the bowl";
			break;
		case 5:
			txt_level_description.text = "Get the ball out of the glass";
			break;
		case 6:
			txt_level_description.text = "Place the ball inside the container";
			break;
		case 7:
			txt_level_description.text = "Place the ball inside the glass";
			break;
		case 8:
			txt_level_description.text = "Place the ball inside the container";
			break;
		// Several levels share the same sentence, but each case repeats the string in full, so
		// rewording one level leaves the others unchanged.
		case 9:
			txt_level_description.text = "Make the ball touch the right wall";
			break;
		case 10:
			txt_level_description.text = "Make the ball touch the right wall";
			break;
		case 11:
			txt_level_description.text = "Make the balls touch the walls";
			break;
		case 12:
			txt_level_description.text = "Make the ball pass through tunnel";
			break;
		case 13:
			txt_level_description.text = "Make the ball touch right wall";
			break;
		case 14:
			txt_level_description.text = "Make the ball touch right wall";
			break;
		case 15:
			txt_level_description.text = "Make the balls touch each other";
			break;
		case 16:
			txt_level_description.text = "Place the ball inside the bowl";
			break;
		case 17:
			txt_level_description.text = "Make the ball to touch the top wall";
			break;
		case 18:
			txt_level_description.text = "Turn the glass upside down";
			break;
		case 19:
			txt_level_description.text = "Place the balls in the container";
			break;
		case 20:
			txt_level_description.text = "Place the ball in the bowl";
			break;
		case 21:
			// Leading tabs and a line break split this into two indented lines without changing
			// the anchor. How far each line sits in depends on the scene's alignment and font.
			txt_level_description.text = "\t\t\t\t\t\t\tMake the ball \n\t\t\t\t\t\t\ttouch the left wall";
			break;
		case 22:
			txt_level_description.text = "Place the balls in the glass";
			break;
		case 23:
			txt_level_description.text = "Make the ball touch the left wall";
			break;
		case 24:
			txt_level_description.text = "Make the ball touch the right wall";
			break;
		case 25:
			txt_level_description.text = "Place the ball in the Container";
			break;
		case 26:
			// This also uses a tab-and-space indent across two lines. The exact mix of tabs and
			// spaces sets each line's offset.
			txt_level_description.text = "\t\t\t\t\t\t\t\t    Place the ball \n\t\t\t\t\t\t\t\t  in Container";
			break;
		case 27:
			txt_level_description.text = "Place the ball in the Container";
			break;
		case 28:
			txt_level_description.text = "Make the ball touch left wall";
			// The first anchor override. The new anchor stays on the component for the rest of
			// this scene, since nothing resets it.
			txt_level_description.alignment=TextAnchor.UpperLeft;
			break;
		case 29:
			txt_level_description.text = "Place the ball in the Container";
			break;
		case 30:
			txt_level_description.text = "Make the ball touch the right wall";
			break;
		case 31:
			txt_level_description.text = "Place the ball in the Container";
			break;
		case 32:
			txt_level_description.text = "Make the ball touch \n right wall";
			// Top-right anchor with a line break. Levels 36, 53 and 76 switch to the same
			// UpperRight anchor.
			txt_level_description.alignment=TextAnchor.UpperRight;
			break;
		case 33:
			txt_level_description.text = "Place the ball in the Container";
			break;
		case 34:
			txt_level_description.text = "Place the ball in the Container";
			break;
		case 35:
			txt_level_description.text = "Place the ball in the Container";
			break;
		case 36:
			txt_level_description.text = "Make the blue ball touch ground";
			txt_level_description.alignment=TextAnchor.UpperRight;
			break;
		case 37:
			// Indented with tabs alone and no anchor change. Level 49 repeats this text with an
			// extra leading space.
			txt_level_description.text = "\t\t\t\tMake the ball touch left wall";
			break;
		case 38:
			txt_level_description.text = "   Make the ball touch left wall";
			// Leading spaces plus a top-left anchor. Levels 28, 47, 48 and 80 also switch to
			// UpperLeft.
			txt_level_description.alignment=TextAnchor.UpperLeft;
			break;
		case 39:
			txt_level_description.text = "Place the ball in Container";
			break;
		case 40:
			txt_level_description.text = "Place the ball in the Container";
			break;
		case 41:
			txt_level_description.text = "Place the ball in the Container";
			break;
		case 42:
			txt_level_description.text = "Place the ball in the Container";
			break;
		case 43:
			txt_level_description.text = "Place the ball in the Container";
			break;
		case 44:
			txt_level_description.text = "\t\tPlace the ball in the Container";
			break;
		case 45:
			txt_level_description.text = "Place the balls in the Containers";
			break;
		case 46:
			txt_level_description.text = "Replace the red ball with blue ball";
			break;
		case 47:
			// Both lines start with a space and pair with the UpperLeft anchor set just below.
			txt_level_description.text = " Place the ball \n in the Container";
			txt_level_description.alignment=TextAnchor.UpperLeft;
			break;
		case 48:
			txt_level_description.text = " Make the ball touch\n left wall";
			txt_level_description.alignment=TextAnchor.UpperLeft;
			break;
		case 49:
			txt_level_description.text = " \t\t\t\tMake the ball touch left wall";
			break;
		case 50:
			txt_level_description.text = " Make the ball touch left wall";
			break;
		case 51:
			txt_level_description.text = "Place the ball in the Container";
			break;
		case 52:
			txt_level_description.text = "Hit the ball left wall";
			break;
		case 53:
			txt_level_description.text = "Make the ball touch\n right wall";
			txt_level_description.alignment=TextAnchor.UpperRight;
			break;
		case 54:
			txt_level_description.text = "Make the ball touch the top wall";
			break;
		case 55:
			txt_level_description.text = "Place the ball in the Container";
			break;
		case 56:
			txt_level_description.text = "Place the ball in the Container";
			break;
		case 57:
			txt_level_description.text = "Place the ball in the Container";
			break;
		case 58:
			txt_level_description.text = "Place the ball in the Container";
			break;
		case 59:
			txt_level_description.text = "Make the blue ball touch the floor";
			break;
		case 60:
			txt_level_description.text = "Place the ball in the Container";
			break;
		case 61:
			txt_level_description.text = "Touch the roof with any object";
			break;
		case 62:
			txt_level_description.text = "Make the ball touch the right wall";
			break;
		case 63:
			txt_level_description.text = "Place the ball in the Container";
			break;
		case 64:
			txt_level_description.text = "Place the ball in the Container";
			break;
		case 65:
			txt_level_description.text = "Make the blue ball touch right wall";
			break;
		case 66:
			txt_level_description.text = "Make the ball touch right wall";
			break;
		case 67:
			txt_level_description.text = "Make the ball touch right wall";
			break;
		case 68:
			txt_level_description.text = "Make the ball touch the floor";
			break;
		case 69:
			txt_level_description.text = "Make the ball touch right wall";
			break;
		case 70:
			txt_level_description.text = "Place any object in the container";
			break;
		case 71:
			txt_level_description.text = "Make the ball touch the roof";
			break;
		case 72:
			txt_level_description.text = "Place the ball in the Container";
			break;
		case 73:
			txt_level_description.text = "Place any object in the container";
			break;
		case 74:
			txt_level_description.text = "Place the ball in the container";
			break;
		case 75:
			txt_level_description.text = "Make the blue ball touch right wall";
			break;
		case 76:
			txt_level_description.text = "Place the ball \nin the container";
			txt_level_description.alignment=TextAnchor.UpperRight;
			break;
		case 77:
			txt_level_description.text = "Place any object in the container";
			break;
		case 78:
			txt_level_description.text = "Make the ball touch the floor";
			break;
		case 79:
			txt_level_description.text = "Place the ball in the container";
			break;
		case 80:
			// The one case that combines tab indents, a line break and an anchor change.
			txt_level_description.text = "\t\t\t\t\tMake the ball \n \t\t\t\ttouch the roof";
			txt_level_description.alignment=TextAnchor.UpperLeft;
			break;
		// Numbers with no case, such as 0 or anything above 80, write nothing, so the Text keeps
		// its scene value.
		default:
			break;

		
	}
	}
}
