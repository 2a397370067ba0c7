using UnityEngine;
using UnityEngine.UI;

public class BGBehaviour : MonoBehaviour
{
    /// <summary>
    /// Needs at least four entries. Each map case sets slots 0 to 3, giving a controller to the
    /// layers that animate and null to the rest, so layers without animation for that map play
    /// none.
    /// </summary>
    public Animator[] bgsAnimators;
    /// <summary>
    /// Only the Christmas case (slots 0 and 1) and the Rio Ardiente case (slot 2) use these, so
    /// those maps need three entries here.
    /// </summary>
    public Animator[] bgsAnimatorsExtra;
    /// <summary>
    /// Controllers are grouped by map: 0 to 1 for Montañas Olvidadas, 3 for Ruinas Nevadas, 4 to 5
    /// for Halloween, 6 for Catacumbas Perdidas, 7 to 9 for Christmas and 10 for Rio Ardiente. The
    /// array therefore needs at least eleven entries.
    /// </summary>
    public RuntimeAnimatorController[] bgsAnimations;
    public Image[] clouds;
    public Image[] sky;
    public Image[] bgs;
    public Image[] bgsExtra;
    public Image staticBgs;
    public Image moon;
    /// <summary>
    /// Cloud sprites come in pairs per map. Cloud slots 0 and 1 take the first sprite of the pair
    /// and slots 2 and 3 take the second. Halloween and Christmas both use indices 4 and 5.
    /// </summary>
    public Sprite[] cloudsSprites;
    public Sprite[] skySprites;
    /// <summary>
    /// Background sprites are grouped by map: 0 to 3, 4 to 7, 8 to 11, 12, 14 to 17 and 18 to 19 in
    /// case order, so the array needs at least twenty entries.
    /// </summary>
    public Sprite[] bgsSprites;
    public Sprite[] staticBgsSprite;
    public Sprite moonSprite;
    /// <summary>
    /// Holds the name that SelectedMap sets and ChangeBG switches on. Both must spell each name
    /// identically, accent included, or ChangeBG falls through to its empty default.
    /// </summary>
    private string mapSelected;
    /// <summary>
    /// Goes on layers that a map does not use, blanking them rather than leaving the scene's
    /// existing art showing.
    /// </summary>
    public Sprite transparente;

    /// <summary>
    /// The order matters: SelectedMap must run before ChangeBG, because ChangeBG only reads
    /// mapSelected. The string SelectedMap returns is ignored here.
    /// </summary>
    void Start()
    {
        mapSelected = string.Empty;
        SelectedMap();
        ChangeBG();

    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Picks art for every layer from the name in mapSelected: the static backdrop, four bgs
    /// layers, two sky images, four cloud images and the animator controllers. An index past the
    /// end of an inspector array throws only when that map is chosen.
    /// </summary>
    void ChangeBG()
    {
        switch(mapSelected)
        {
            case "Montañas Olvidadas":
                staticBgs.sprite = staticBgsSprite[0];
                bgs[0].sprite = bgsSprites[0];
                bgs[1].sprite = bgsSprites[1];
                bgs[2].sprite = bgsSprites[2];
                bgs[3].sprite = bgsSprites[3];
                // Both sky images share one sprite, and each pair of cloud slots shares one.
                sky[0].sprite = skySprites[0];
                sky[1].sprite = skySprites[0];
                clouds[0].sprite = cloudsSprites[0];
                clouds[1].sprite = cloudsSprites[0];
                clouds[2].sprite = cloudsSprites[1];
                clouds[3].sprite = cloudsSprites[1];

                bgsAnimators[0].runtimeAnimatorController = bgsAnimations[0];
                bgsAnimators[1].runtimeAnimatorController = bgsAnimations[1];
                bgsAnimators[2].runtimeAnimatorController = null;
                bgsAnimators[3].runtimeAnimatorController = null;
                break;

            case "Ruinas Nevadas":
                bgsAnimators[0].runtimeAnimatorController = null;
                bgsAnimators[1].runtimeAnimatorController = bgsAnimations[3];
                bgsAnimators[2].runtimeAnimatorController = null;
                bgsAnimators[3].runtimeAnimatorController = null;

                staticBgs.sprite = staticBgsSprite[1];
                bgs[0].sprite = bgsSprites[4];
                bgs[1].sprite = bgsSprites[5];
                bgs[2].sprite = bgsSprites[6];
                bgs[3].sprite = bgsSprites[7];
                sky[0].sprite = skySprites[1];
                sky[1].sprite = skySprites[1];
                clouds[0].sprite = cloudsSprites[2];
                clouds[1].sprite = cloudsSprites[2];
                clouds[2].sprite = cloudsSprites[3];
                clouds[3].sprite = cloudsSprites[3];                
                break;
            case "Halloween":
                // Only Halloween assigns the moon; the other cases leave it as it is.
                moon.sprite = moonSprite;
                staticBgs.sprite = staticBgsSprite[2];
                bgs[0].sprite = bgsSprites[8];
                bgs[1].sprite = bgsSprites[9];
                bgs[2].sprite = bgsSprites[10];
                bgs[3].sprite = bgsSprites[11];
                sky[0].sprite = skySprites[2];
                sky[1].sprite = skySprites[2];
                clouds[0].sprite = cloudsSprites[4];
                clouds[1].sprite = cloudsSprites[4];
                clouds[2].sprite = cloudsSprites[5];
                clouds[3].sprite = cloudsSprites[5];

                bgsAnimators[0].runtimeAnimatorController = bgsAnimations[4];
                bgsAnimators[1].runtimeAnimatorController = bgsAnimations[5];
                bgsAnimators[2].runtimeAnimatorController = null;
                bgsAnimators[3].runtimeAnimatorController = null;
                break;
            // This map keeps a single visible layer, bgs[1] with bgsSprites[12], animated by
            // controller 6 on the third animator. Every other image is blanked with transparente.
            case "Catacumbas Perdidas":
                bgsAnimators[0].runtimeAnimatorController = null;
                bgsAnimators[1].runtimeAnimatorController = null;
                bgsAnimators[2].runtimeAnimatorController = bgsAnimations[6];
                bgsAnimators[3].runtimeAnimatorController = null;

                staticBgs.sprite = transparente;
                bgs[0].sprite = transparente;
                bgs[1].sprite = bgsSprites[12];
                bgs[2].sprite = transparente;
                bgs[3].sprite = transparente;
                sky[0].sprite = transparente;
                sky[1].sprite = transparente;
                clouds[0].sprite = transparente;
                clouds[1].sprite = transparente;
                clouds[2].sprite = transparente;
                clouds[3].sprite = transparente;
                break;

            case "Christmas":                
                staticBgs.sprite = staticBgsSprite[3];
                // Christmas also uses the extra layer: bgsExtra[0] gets a sprite, and both extra
                // animators get controllers, 9 and 8 in that order.
                bgsExtra[0].sprite = bgsSprites[14];
                bgs[0].sprite = transparente;
                bgs[1].sprite = bgsSprites[15];
                bgs[2].sprite = bgsSprites[16];
                bgs[3].sprite = bgsSprites[17];
                sky[0].sprite = skySprites[2];
                sky[1].sprite = skySprites[2];
                clouds[0].sprite = cloudsSprites[4];
                clouds[1].sprite = cloudsSprites[4];
                clouds[2].sprite = cloudsSprites[5];
                clouds[3].sprite = cloudsSprites[5];

                bgsAnimators[0].runtimeAnimatorController = null;
                bgsAnimators[1].runtimeAnimatorController = bgsAnimations[7];
                bgsAnimators[2].runtimeAnimatorController = null;
                bgsAnimators[3].runtimeAnimatorController = null;
                bgsAnimatorsExtra[0].runtimeAnimatorController = bgsAnimations[9];
                bgsAnimatorsExtra[1].runtimeAnimatorController = bgsAnimations[8];
                break;
            case "Rio Ardiente":
                bgsAnimators[0].runtimeAnimatorController = null;
                bgsAnimators[1].runtimeAnimatorController = null;
                bgsAnimators[2].runtimeAnimatorController = null;
                bgsAnimators[3].runtimeAnimatorController = null;
                // All four main animators are cleared, and the only animation for this map runs on
                // the third extra animator.
                bgsAnimatorsExtra[2].runtimeAnimatorController = bgsAnimations[10];


                staticBgs.sprite = transparente;
                bgs[0].sprite = transparente;
                bgs[1].sprite = bgsSprites[18];
                bgs[2].sprite = bgsSprites[19];
                bgs[3].sprite = transparente;
                sky[0].sprite = transparente;
                sky[1].sprite = transparente;
                clouds[0].sprite = transparente;
                clouds[1].sprite = transparente;
                clouds[2].sprite = transparente;
                clouds[3].sprite = transparente;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Turns SelecMapManager.mapSelectedNum into a world number, then into the name stored in
    /// mapSelected, and returns that name. For example, 42 falls in 41 to 43, so world is 3 and the
    /// name is Halloween. ChangeBG then loads bgsSprites 8 to 11 and controllers 4 and 5.
    /// </summary>
    string SelectedMap()
    {
        int world = 0;
        
        // Ranges are inclusive at the top: 1-20 world 1, 21-40 world 2, 41-43 world 3, 44-63 world
        // 4, 64-66 world 5, 67-86 world 6. Zero or negative numbers also land in world 1; above 86
        // world stays 0.
        if(SelecMapManager.mapSelectedNum <= 20)
        {
            world = 1;
        } 
        else if (SelecMapManager.mapSelectedNum > 20 && SelecMapManager.mapSelectedNum <= 40)
        {
            world = 2;
        }
        else if (SelecMapManager.mapSelectedNum > 40 && SelecMapManager.mapSelectedNum <= 43)
        {
            world = 3;
        }
        else if (SelecMapManager.mapSelectedNum > 43 && SelecMapManager.mapSelectedNum <= 63)
        {
            world = 4;
        }
        else if (SelecMapManager.mapSelectedNum > 63 && SelecMapManager.mapSelectedNum <= 66)
        {
            world = 5;
        }
        else if (SelecMapManager.mapSelectedNum > 66 && SelecMapManager.mapSelectedNum <= 86)
        {
            world = 6;
        }

        // When world stays 0, mapSelected keeps its previous value, which Start has just reset to
        // empty, so ChangeBG matches no world and leaves the scene as authored.
        switch (world)
        {
            // Each world number maps to exactly one name, and that name must match a case label in
            // ChangeBG.
            case 1:
                mapSelected = "Montañas Olvidadas";
                break;
            case 2:
                mapSelected = "Ruinas Nevadas";
                break;
            case 3:
                mapSelected = "Halloween";
                break;
            case 4:
                mapSelected = "Catacumbas Perdidas";
                break;
            case 5:
                mapSelected = "Christmas";
                break;
            case 6:
                mapSelected = "Rio Ardiente";
                break;
            default:                
                break;
        }
        return mapSelected;
    }
}
