/*
 * Resets the event panel and picks the event setup for the current map and difficulty. CloseEvents
 * clears the event state: it lowers eventFlag, hides every entry of EventGameObjects and the panel
 * backgrounds, empties the title and body texts, and leaves the obtained-item image invisible.
 * InitFunctEvents reads the static DataBase.mapID and DataBase.difficulty and calls InitEvents
 * once, with four integers taken from a fixed per-map table. If the map or the difficulty string
 * has no entry in that table, it makes no call. Neither method calls the other.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class MapBehaviour : MonoBehaviour
{
  /// <summary>
  /// Returns the event UI to its idle state. It hides and blanks everything rather than destroying
  /// it, so the same objects, texts and image can be filled again for the next event. Each step
  /// writes a fixed value and reads nothing back, so calling it twice in a row gives the same
  /// result as calling it once.
  /// </summary>
  private void CloseEvents()
  {
    // Clears the flag before touching any visuals, so the event is already marked inactive while
    // the hiding steps below run.
    eventFlag = false;
    // Deactivates every event object by index, with no check of which ones were shown. An empty
    // array makes the loop a no-op, and a null slot in the array would stop the method here with
    // an exception.
    for (int index = 0; index < EventGameObjects.Length; ++index)
      EventGameObjects[index].SetActive(false);
    // Detaches the animator's controller, leaving the obtained-item background animator with no
    // state machine to run until another controller is assigned.
    ObtainedItemBGAnimator.runtimeAnimatorController = (RuntimeAnimatorController) null;
    // Swaps in the sprite stored in transparente instead of assigning null, so the Image keeps a
    // sprite reference while showing that one.
    eventImage.sprite = transparente;
    // Title and body are set to string.Empty so no text from the previous event stays visible if
    // the panel is shown again before new text is written.
    eventTitle.text = string.Empty;
    eventText.text = string.Empty;
    // Hides the event background after its contents have been reset, so the panel disappears
    // already blanked.
    eventBG.SetActive(false);
    // Also hides the obtained-item background whose animator controller was removed above.
    ObtainedItemGameObjectBG.SetActive(false);
    // Sets the item Image to white at zero alpha, for example RGBA (1, 1, 1, 0), which makes it
    // fully transparent. The GameObject itself is not deactivated here; only its Image colour
    // changes, so a later step must raise the alpha for the image to show.
    ObtainedItemGameObject.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.0f);
  }

  /// <summary>
  /// Maps the pair (DataBase.mapID, DataBase.difficulty) to one InitEvents call with four integer
  /// arguments. The outer switch selects the map and the inner switch selects the difficulty by
  /// exact string match, then breaks out. At most one InitEvents call happens per run. Example:
  /// mapID 27 with "Difícil" reaches case 27 and calls InitEvents(3, 2, 2, 2). No value is
  /// returned, and nothing else here changes state.
  /// </summary>
  public void InitFunctEvents()
  {
    // The outer switch has cases only for integers 1 through 86 and no default. Any other mapID,
    // such as 0 or 87, leaves the method without calling InitEvents.
    switch (DataBase.mapID)
    {
      // Maps 1 to 20 set a template that repeats later: map n + 20, map n + 43 and map n + 66 use
      // the same argument sets as map n, for n from 1 to 20. Maps 41 to 43 and 64 to 66 sit
      // outside that pattern. Keep the copies in step when a value in the template changes.
      case 1:
        // C# compares switch strings ordinally, so case and accents must match exactly. A value
        // like "facil" or "Dificil", or a null difficulty, matches no case, and no InitEvents call
        // is made.
        switch (DataBase.difficulty)
        {
          // In every map, "Fácil" and "Normal" pass exactly the same four arguments. The two
          // difficulties only differ from "Difícil" here.
          case "Fácil":
            InitEvents(2, 2, 1, 1);
            break;
          case "Normal":
            InitEvents(2, 2, 1, 1);
            break;
          // Across all maps, "Difícil" always passes a first argument one higher than "Normal" and
          // the same second argument. Here that gives (2, 2, 1, 1) becoming (3, 2, 2, 2), with the
          // third and fourth arguments also raised by one.
          case "Difícil":
            InitEvents(3, 2, 2, 2);
            break;
        }
        break;
      case 2:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(2, 2, 1, 1);
            break;
          case "Normal":
            InitEvents(2, 2, 1, 1);
            break;
          case "Difícil":
            InitEvents(3, 2, 2, 2);
            break;
        }
        break;
      case 3:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(2, 2, 1, 1);
            break;
          case "Normal":
            InitEvents(2, 2, 1, 1);
            break;
          case "Difícil":
            InitEvents(3, 2, 2, 2);
            break;
        }
        break;
      case 4:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(2, 2, 1, 1);
            break;
          case "Normal":
            InitEvents(2, 2, 1, 1);
            break;
          case "Difícil":
            InitEvents(3, 2, 2, 2);
            break;
        }
        break;
      case 5:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(2, 2, 1, 1);
            break;
          case "Normal":
            InitEvents(2, 2, 1, 1);
            break;
          case "Difícil":
            InitEvents(3, 2, 2, 2);
            break;
        }
        break;
      // Map 6 uses a different set from 1 to 5: (3, 2, 1, 2) on the first two difficulties and (4,
      // 2, 2, 2) on "Difícil". Here the hard mode raises the first and third arguments but keeps
      // the fourth at 2.
      case 6:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(3, 2, 1, 2);
            break;
          case "Normal":
            InitEvents(3, 2, 1, 2);
            break;
          case "Difícil":
            InitEvents(4, 2, 2, 2);
            break;
        }
        break;
      // Map 7 goes back to the same values as maps 1 to 5.
      case 7:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(2, 2, 1, 1);
            break;
          case "Normal":
            InitEvents(2, 2, 1, 1);
            break;
          case "Difícil":
            InitEvents(3, 2, 2, 2);
            break;
        }
        break;
      // Map 8 repeats map 6's values, so maps 6 and 8 share a set while 7 between them does not.
      case 8:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(3, 2, 1, 2);
            break;
          case "Normal":
            InitEvents(3, 2, 1, 2);
            break;
          case "Difícil":
            InitEvents(4, 2, 2, 2);
            break;
        }
        break;
      // Maps 9 to 15 all pass (4, 3, 2, 2), with "Difícil" raising only the first argument to 5.
      // The third and fourth stay at 2 on hard, unlike the earlier maps.
      case 9:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(4, 3, 2, 2);
            break;
          case "Normal":
            InitEvents(4, 3, 2, 2);
            break;
          case "Difícil":
            InitEvents(5, 3, 2, 2);
            break;
        }
        break;
      // Same values as map 9. Maps 10 through 15 are identical copies of it.
      case 10:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(4, 3, 2, 2);
            break;
          case "Normal":
            InitEvents(4, 3, 2, 2);
            break;
          case "Difícil":
            InitEvents(5, 3, 2, 2);
            break;
        }
        break;
      case 11:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(4, 3, 2, 2);
            break;
          case "Normal":
            InitEvents(4, 3, 2, 2);
            break;
          case "Difícil":
            InitEvents(5, 3, 2, 2);
            break;
        }
        break;
      case 12:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(4, 3, 2, 2);
            break;
          case "Normal":
            InitEvents(4, 3, 2, 2);
            break;
          case "Difícil":
            InitEvents(5, 3, 2, 2);
            break;
        }
        break;
      case 13:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(4, 3, 2, 2);
            break;
          case "Normal":
            InitEvents(4, 3, 2, 2);
            break;
          case "Difícil":
            InitEvents(5, 3, 2, 2);
            break;
        }
        break;
      case 14:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(4, 3, 2, 2);
            break;
          case "Normal":
            InitEvents(4, 3, 2, 2);
            break;
          case "Difícil":
            InitEvents(5, 3, 2, 2);
            break;
        }
        break;
      case 15:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(4, 3, 2, 2);
            break;
          case "Normal":
            InitEvents(4, 3, 2, 2);
            break;
          case "Difícil":
            InitEvents(5, 3, 2, 2);
            break;
        }
        break;
      // Maps 16 to 19 match maps 9 to 15 except on "Difícil", where the fourth argument is 3
      // instead of 2, giving (5, 3, 2, 3).
      case 16:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(4, 3, 2, 2);
            break;
          case "Normal":
            InitEvents(4, 3, 2, 2);
            break;
          case "Difícil":
            InitEvents(5, 3, 2, 3);
            break;
        }
        break;
      case 17:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(4, 3, 2, 2);
            break;
          case "Normal":
            InitEvents(4, 3, 2, 2);
            break;
          case "Difícil":
            InitEvents(5, 3, 2, 3);
            break;
        }
        break;
      case 18:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(4, 3, 2, 2);
            break;
          case "Normal":
            InitEvents(4, 3, 2, 2);
            break;
          case "Difícil":
            InitEvents(5, 3, 2, 3);
            break;
        }
        break;
      case 19:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(4, 3, 2, 2);
            break;
          case "Normal":
            InitEvents(4, 3, 2, 2);
            break;
          case "Difícil":
            InitEvents(5, 3, 2, 3);
            break;
        }
        break;
      // Map 20 uses the largest set in the first twenty maps: (5, 4, 2, 2), and on "Difícil" (6,
      // 4, 3, 3), raising the first, third and fourth arguments.
      case 20:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(5, 4, 2, 2);
            break;
          case "Normal":
            InitEvents(5, 4, 2, 2);
            break;
          case "Difícil":
            InitEvents(6, 4, 3, 3);
            break;
        }
        break;
      // Map 21 starts the first repeat of the map 1 to 20 template, offset by 20. Here map 21
      // equals map 1.
      case 21:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(2, 2, 1, 1);
            break;
          case "Normal":
            InitEvents(2, 2, 1, 1);
            break;
          case "Difícil":
            InitEvents(3, 2, 2, 2);
            break;
        }
        break;
      case 22:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(2, 2, 1, 1);
            break;
          case "Normal":
            InitEvents(2, 2, 1, 1);
            break;
          case "Difícil":
            InitEvents(3, 2, 2, 2);
            break;
        }
        break;
      case 23:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(2, 2, 1, 1);
            break;
          case "Normal":
            InitEvents(2, 2, 1, 1);
            break;
          case "Difícil":
            InitEvents(3, 2, 2, 2);
            break;
        }
        break;
      case 24:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(2, 2, 1, 1);
            break;
          case "Normal":
            InitEvents(2, 2, 1, 1);
            break;
          case "Difícil":
            InitEvents(3, 2, 2, 2);
            break;
        }
        break;
      case 25:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(2, 2, 1, 1);
            break;
          case "Normal":
            InitEvents(2, 2, 1, 1);
            break;
          case "Difícil":
            InitEvents(3, 2, 2, 2);
            break;
        }
        break;
      // Map 26 equals map 6 under the offset-20 repeat, so it takes (3, 2, 1, 2) and (4, 2, 2, 2).
      case 26:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(3, 2, 1, 2);
            break;
          case "Normal":
            InitEvents(3, 2, 1, 2);
            break;
          case "Difícil":
            InitEvents(4, 2, 2, 2);
            break;
        }
        break;
      case 27:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(2, 2, 1, 1);
            break;
          case "Normal":
            InitEvents(2, 2, 1, 1);
            break;
          case "Difícil":
            InitEvents(3, 2, 2, 2);
            break;
        }
        break;
      case 28:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(3, 2, 1, 2);
            break;
          case "Normal":
            InitEvents(3, 2, 1, 2);
            break;
          case "Difícil":
            InitEvents(4, 2, 2, 2);
            break;
        }
        break;
      // Maps 29 to 35 mirror maps 9 to 15 under the offset-20 repeat.
      case 29:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(4, 3, 2, 2);
            break;
          case "Normal":
            InitEvents(4, 3, 2, 2);
            break;
          case "Difícil":
            InitEvents(5, 3, 2, 2);
            break;
        }
        break;
      case 30:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(4, 3, 2, 2);
            break;
          case "Normal":
            InitEvents(4, 3, 2, 2);
            break;
          case "Difícil":
            InitEvents(5, 3, 2, 2);
            break;
        }
        break;
      case 31:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(4, 3, 2, 2);
            break;
          case "Normal":
            InitEvents(4, 3, 2, 2);
            break;
          case "Difícil":
            InitEvents(5, 3, 2, 2);
            break;
        }
        break;
      case 32:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(4, 3, 2, 2);
            break;
          case "Normal":
            InitEvents(4, 3, 2, 2);
            break;
          case "Difícil":
            InitEvents(5, 3, 2, 2);
            break;
        }
        break;
      case 33:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(4, 3, 2, 2);
            break;
          case "Normal":
            InitEvents(4, 3, 2, 2);
            break;
          case "Difícil":
            InitEvents(5, 3, 2, 2);
            break;
        }
        break;
      case 34:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(4, 3, 2, 2);
            break;
          case "Normal":
            InitEvents(4, 3, 2, 2);
            break;
          case "Difícil":
            InitEvents(5, 3, 2, 2);
            break;
        }
        break;
      case 35:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(4, 3, 2, 2);
            break;
          case "Normal":
            InitEvents(4, 3, 2, 2);
            break;
          case "Difícil":
            InitEvents(5, 3, 2, 2);
            break;
        }
        break;
      // Maps 36 to 39 mirror maps 16 to 19, including the fourth argument of 3 on "Difícil".
      case 36:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(4, 3, 2, 2);
            break;
          case "Normal":
            InitEvents(4, 3, 2, 2);
            break;
          case "Difícil":
            InitEvents(5, 3, 2, 3);
            break;
        }
        break;
      case 37:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(4, 3, 2, 2);
            break;
          case "Normal":
            InitEvents(4, 3, 2, 2);
            break;
          case "Difícil":
            InitEvents(5, 3, 2, 3);
            break;
        }
        break;
      case 38:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(4, 3, 2, 2);
            break;
          case "Normal":
            InitEvents(4, 3, 2, 2);
            break;
          case "Difícil":
            InitEvents(5, 3, 2, 3);
            break;
        }
        break;
      case 39:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(4, 3, 2, 2);
            break;
          case "Normal":
            InitEvents(4, 3, 2, 2);
            break;
          case "Difícil":
            InitEvents(5, 3, 2, 3);
            break;
        }
        break;
      // Map 40 equals map 20 and closes the offset-20 repeat.
      case 40:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(5, 4, 2, 2);
            break;
          case "Normal":
            InitEvents(5, 4, 2, 2);
            break;
          case "Difícil":
            InitEvents(6, 4, 3, 3);
            break;
        }
        break;
      // Maps 41 to 43 belong to no repeated block. Map 41 passes (4, 4, 3, 3) and (5, 4, 3, 3).
      // Only the first argument changes on "Difícil", since the third and fourth are already 3 on
      // the easier modes.
      case 41:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(4, 4, 3, 3);
            break;
          case "Normal":
            InitEvents(4, 4, 3, 3);
            break;
          case "Difícil":
            InitEvents(5, 4, 3, 3);
            break;
        }
        break;
      // Map 42 raises map 41's first argument by one on every difficulty: (5, 4, 3, 3) and (6, 4,
      // 3, 3).
      case 42:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(5, 4, 3, 3);
            break;
          case "Normal":
            InitEvents(5, 4, 3, 3);
            break;
          case "Difícil":
            InitEvents(6, 4, 3, 3);
            break;
        }
        break;
      // Map 43 has the highest second, third and fourth arguments in the table: (5, 5, 4, 4), and
      // (6, 5, 4, 4) on "Difícil".
      case 43:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(5, 5, 4, 4);
            break;
          case "Normal":
            InitEvents(5, 5, 4, 4);
            break;
          case "Difícil":
            InitEvents(6, 5, 4, 4);
            break;
        }
        break;
      // Map 44 starts the template again, offset by 43, so map 44 equals map 1 and map 63 equals
      // map 20.
      case 44:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(2, 2, 1, 1);
            break;
          case "Normal":
            InitEvents(2, 2, 1, 1);
            break;
          case "Difícil":
            InitEvents(3, 2, 2, 2);
            break;
        }
        break;
      case 45:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(2, 2, 1, 1);
            break;
          case "Normal":
            InitEvents(2, 2, 1, 1);
            break;
          case "Difícil":
            InitEvents(3, 2, 2, 2);
            break;
        }
        break;
      case 46:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(2, 2, 1, 1);
            break;
          case "Normal":
            InitEvents(2, 2, 1, 1);
            break;
          case "Difícil":
            InitEvents(3, 2, 2, 2);
            break;
        }
        break;
      case 47:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(2, 2, 1, 1);
            break;
          case "Normal":
            InitEvents(2, 2, 1, 1);
            break;
          case "Difícil":
            InitEvents(3, 2, 2, 2);
            break;
        }
        break;
      case 48:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(2, 2, 1, 1);
            break;
          case "Normal":
            InitEvents(2, 2, 1, 1);
            break;
          case "Difícil":
            InitEvents(3, 2, 2, 2);
            break;
        }
        break;
      // Map 49 equals map 6 under the offset-43 repeat.
      case 49:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(3, 2, 1, 2);
            break;
          case "Normal":
            InitEvents(3, 2, 1, 2);
            break;
          case "Difícil":
            InitEvents(4, 2, 2, 2);
            break;
        }
        break;
      case 50:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(2, 2, 1, 1);
            break;
          case "Normal":
            InitEvents(2, 2, 1, 1);
            break;
          case "Difícil":
            InitEvents(3, 2, 2, 2);
            break;
        }
        break;
      case 51:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(3, 2, 1, 2);
            break;
          case "Normal":
            InitEvents(3, 2, 1, 2);
            break;
          case "Difícil":
            InitEvents(4, 2, 2, 2);
            break;
        }
        break;
      // Maps 52 to 58 mirror maps 9 to 15.
      case 52:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(4, 3, 2, 2);
            break;
          case "Normal":
            InitEvents(4, 3, 2, 2);
            break;
          case "Difícil":
            InitEvents(5, 3, 2, 2);
            break;
        }
        break;
      case 53:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(4, 3, 2, 2);
            break;
          case "Normal":
            InitEvents(4, 3, 2, 2);
            break;
          case "Difícil":
            InitEvents(5, 3, 2, 2);
            break;
        }
        break;
      case 54:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(4, 3, 2, 2);
            break;
          case "Normal":
            InitEvents(4, 3, 2, 2);
            break;
          case "Difícil":
            InitEvents(5, 3, 2, 2);
            break;
        }
        break;
      case 55:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(4, 3, 2, 2);
            break;
          case "Normal":
            InitEvents(4, 3, 2, 2);
            break;
          case "Difícil":
            InitEvents(5, 3, 2, 2);
            break;
        }
        break;
      case 56:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(4, 3, 2, 2);
            break;
          case "Normal":
            InitEvents(4, 3, 2, 2);
            break;
          case "Difícil":
            InitEvents(5, 3, 2, 2);
            break;
        }
        break;
      case 57:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(4, 3, 2, 2);
            break;
          case "Normal":
            InitEvents(4, 3, 2, 2);
            break;
          case "Difícil":
            InitEvents(5, 3, 2, 2);
            break;
        }
        break;
      case 58:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(4, 3, 2, 2);
            break;
          case "Normal":
            InitEvents(4, 3, 2, 2);
            break;
          case "Difícil":
            InitEvents(5, 3, 2, 2);
            break;
        }
        break;
      // Maps 59 to 62 mirror maps 16 to 19, where "Difícil" ends in 3.
      case 59:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(4, 3, 2, 2);
            break;
          case "Normal":
            InitEvents(4, 3, 2, 2);
            break;
          case "Difícil":
            InitEvents(5, 3, 2, 3);
            break;
        }
        break;
      case 60:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(4, 3, 2, 2);
            break;
          case "Normal":
            InitEvents(4, 3, 2, 2);
            break;
          case "Difícil":
            InitEvents(5, 3, 2, 3);
            break;
        }
        break;
      case 61:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(4, 3, 2, 2);
            break;
          case "Normal":
            InitEvents(4, 3, 2, 2);
            break;
          case "Difícil":
            InitEvents(5, 3, 2, 3);
            break;
        }
        break;
      case 62:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(4, 3, 2, 2);
            break;
          case "Normal":
            InitEvents(4, 3, 2, 2);
            break;
          case "Difícil":
            InitEvents(5, 3, 2, 3);
            break;
        }
        break;
      // Map 63 equals map 20 and ends the offset-43 repeat.
      case 63:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(5, 4, 2, 2);
            break;
          case "Normal":
            InitEvents(5, 4, 2, 2);
            break;
          case "Difícil":
            InitEvents(6, 4, 3, 3);
            break;
        }
        break;
      // Maps 64 to 66 stand outside the repeated blocks, though their values are the same as maps
      // 9 to 15: (4, 3, 2, 2) and (5, 3, 2, 2).
      case 64:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(4, 3, 2, 2);
            break;
          case "Normal":
            InitEvents(4, 3, 2, 2);
            break;
          case "Difícil":
            InitEvents(5, 3, 2, 2);
            break;
        }
        break;
      case 65:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(4, 3, 2, 2);
            break;
          case "Normal":
            InitEvents(4, 3, 2, 2);
            break;
          case "Difícil":
            InitEvents(5, 3, 2, 2);
            break;
        }
        break;
      case 66:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(4, 3, 2, 2);
            break;
          case "Normal":
            InitEvents(4, 3, 2, 2);
            break;
          case "Difícil":
            InitEvents(5, 3, 2, 2);
            break;
        }
        break;
      // Map 67 starts the last copy of the template, offset by 66, so map 67 equals map 1.
      case 67:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(2, 2, 1, 1);
            break;
          case "Normal":
            InitEvents(2, 2, 1, 1);
            break;
          case "Difícil":
            InitEvents(3, 2, 2, 2);
            break;
        }
        break;
      case 68:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(2, 2, 1, 1);
            break;
          case "Normal":
            InitEvents(2, 2, 1, 1);
            break;
          case "Difícil":
            InitEvents(3, 2, 2, 2);
            break;
        }
        break;
      case 69:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(2, 2, 1, 1);
            break;
          case "Normal":
            InitEvents(2, 2, 1, 1);
            break;
          case "Difícil":
            InitEvents(3, 2, 2, 2);
            break;
        }
        break;
      case 70:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(2, 2, 1, 1);
            break;
          case "Normal":
            InitEvents(2, 2, 1, 1);
            break;
          case "Difícil":
            InitEvents(3, 2, 2, 2);
            break;
        }
        break;
      case 71:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(2, 2, 1, 1);
            break;
          case "Normal":
            InitEvents(2, 2, 1, 1);
            break;
          case "Difícil":
            InitEvents(3, 2, 2, 2);
            break;
        }
        break;
      // Map 72 equals map 6 under the offset-66 repeat.
      case 72:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(3, 2, 1, 2);
            break;
          case "Normal":
            InitEvents(3, 2, 1, 2);
            break;
          case "Difícil":
            InitEvents(4, 2, 2, 2);
            break;
        }
        break;
      case 73:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(2, 2, 1, 1);
            break;
          case "Normal":
            InitEvents(2, 2, 1, 1);
            break;
          case "Difícil":
            InitEvents(3, 2, 2, 2);
            break;
        }
        break;
      case 74:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(3, 2, 1, 2);
            break;
          case "Normal":
            InitEvents(3, 2, 1, 2);
            break;
          case "Difícil":
            InitEvents(4, 2, 2, 2);
            break;
        }
        break;
      // Maps 75 to 81 mirror maps 9 to 15.
      case 75:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(4, 3, 2, 2);
            break;
          case "Normal":
            InitEvents(4, 3, 2, 2);
            break;
          case "Difícil":
            InitEvents(5, 3, 2, 2);
            break;
        }
        break;
      case 76:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(4, 3, 2, 2);
            break;
          case "Normal":
            InitEvents(4, 3, 2, 2);
            break;
          case "Difícil":
            InitEvents(5, 3, 2, 2);
            break;
        }
        break;
      case 77:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(4, 3, 2, 2);
            break;
          case "Normal":
            InitEvents(4, 3, 2, 2);
            break;
          case "Difícil":
            InitEvents(5, 3, 2, 2);
            break;
        }
        break;
      case 78:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(4, 3, 2, 2);
            break;
          case "Normal":
            InitEvents(4, 3, 2, 2);
            break;
          case "Difícil":
            InitEvents(5, 3, 2, 2);
            break;
        }
        break;
      case 79:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(4, 3, 2, 2);
            break;
          case "Normal":
            InitEvents(4, 3, 2, 2);
            break;
          case "Difícil":
            InitEvents(5, 3, 2, 2);
            break;
        }
        break;
      case 80:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(4, 3, 2, 2);
            break;
          case "Normal":
            InitEvents(4, 3, 2, 2);
            break;
          case "Difícil":
            InitEvents(5, 3, 2, 2);
            break;
        }
        break;
      case 81:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(4, 3, 2, 2);
            break;
          case "Normal":
            InitEvents(4, 3, 2, 2);
            break;
          case "Difícil":
            InitEvents(5, 3, 2, 2);
            break;
        }
        break;
      // Maps 82 to 85 mirror maps 16 to 19, with the fourth argument at 3 on "Difícil".
      case 82:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(4, 3, 2, 2);
            break;
          case "Normal":
            InitEvents(4, 3, 2, 2);
            break;
          case "Difícil":
            InitEvents(5, 3, 2, 3);
            break;
        }
        break;
      case 83:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(4, 3, 2, 2);
            break;
          case "Normal":
            InitEvents(4, 3, 2, 2);
            break;
          case "Difícil":
            InitEvents(5, 3, 2, 3);
            break;
        }
        break;
      case 84:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(4, 3, 2, 2);
            break;
          case "Normal":
            InitEvents(4, 3, 2, 2);
            break;
          case "Difícil":
            InitEvents(5, 3, 2, 3);
            break;
        }
        break;
      case 85:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(4, 3, 2, 2);
            break;
          case "Normal":
            InitEvents(4, 3, 2, 2);
            break;
          case "Difícil":
            InitEvents(5, 3, 2, 3);
            break;
        }
        break;
      // Map 86 equals map 20 and is the highest map ID handled. Any larger value skips the whole
      // switch, as does a map ID below 1.
      case 86:
        switch (DataBase.difficulty)
        {
          case "Fácil":
            InitEvents(5, 4, 2, 2);
            break;
          case "Normal":
            InitEvents(5, 4, 2, 2);
            break;
          case "Difícil":
            InitEvents(6, 4, 3, 3);
            break;
        }
        // After this last break, control leaves both switches with either exactly one InitEvents
        // call made or none, when the map or difficulty was not matched.
        break;
    }
  }
}
