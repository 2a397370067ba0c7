/*
 * Sets the background sprite of the Image on this object from the map number in
 * SelecMapManager.mapSelectedNum and, if enabled, switches on one of two version objects. Start
 * tests the number once against fixed ranges, then against exact values inside some of them, so
 * the choice stays fixed for the life of the object.
 */
using UnityEngine;
using UnityEngine.UI;

public class BGMapSelector : MonoBehaviour
{
    /// <summary>
    /// Fetched from this same GameObject in Start. Without an Image there, the sprite assignments
    /// below throw.
    /// </summary>
    private Image BGMap;
    /// <summary>
    /// Start reads indexes 0 to 5, so at least six entries are needed.
    /// </summary>
    public Sprite[] BGMapSprites;
    /// <summary>
    /// Start reads only indexes 0 and 1.
    /// </summary>
    public Sprite[] BGEvents;
    /// <summary>
    /// When false, versionMap is never read and may be empty. When true, versionMap needs at least
    /// two entries, and each handled map number activates exactly one of index 0 or 1; Start never
    /// deactivates either.
    /// </summary>
    public bool versionedMap;
    public GameObject[] versionMap;

    // Start is called before the first frame update
    void Start()
    {
        BGMap = gameObject.GetComponent<Image>();
        // Ranges are tested from low to high. Any value of 20 or less, including zero and
        // negatives, takes the first branch. Values above 86 match no branch, so the Image keeps
        // the sprite it already has.
        if(SelecMapManager.mapSelectedNum <= 20)
        {
            BGMap.sprite = BGMapSprites[0];
            if (versionedMap)
            {
                versionMap[0].SetActive(true);
            }
        }
        else if(SelecMapManager.mapSelectedNum > 20 && SelecMapManager.mapSelectedNum <= 40)
        {
            BGMap.sprite = BGMapSprites[1];
            if (versionedMap)
            {
                versionMap[1].SetActive(true);
            }
        }
        else if (SelecMapManager.mapSelectedNum > 40 && SelecMapManager.mapSelectedNum <= 43)
        {
            // Maps 41 to 43 use event background 0 with version object 0.
            BGMap.sprite = BGEvents[0];
            if (versionedMap)
            {
                versionMap[0].SetActive(true);
            }
        }
        else if(SelecMapManager.mapSelectedNum > 43 && SelecMapManager.mapSelectedNum <= 63)
        {
            // Example: map 50 is in 44–63 and in this list, so it gets BGMapSprites[3] and
            // versionMap[1]. Map 46 is not listed, so it falls to BGMapSprites[2] and
            // versionMap[0].
            if(SelecMapManager.mapSelectedNum == 45 || SelecMapManager.mapSelectedNum == 47 || SelecMapManager.mapSelectedNum == 50 || SelecMapManager.mapSelectedNum == 51 || SelecMapManager.mapSelectedNum == 55 || SelecMapManager.mapSelectedNum == 57 || SelecMapManager.mapSelectedNum == 61 || SelecMapManager.mapSelectedNum == 63)
            {
                BGMap.sprite = BGMapSprites[3];
                if (versionedMap)
                {
                    versionMap[1].SetActive(true);
                }
            }
            else
            {
                BGMap.sprite = BGMapSprites[2];
                if (versionedMap)
                {
                    versionMap[0].SetActive(true);
                }
            }
        }
        else if(SelecMapManager.mapSelectedNum > 63 && SelecMapManager.mapSelectedNum <= 66)
        {
            // The three ifs here test values that exclude each other, so at most one applies. 64
            // and 65 share event sprite 1 and differ only in the version object.
            if(SelecMapManager.mapSelectedNum == 64)
            {
                BGMap.sprite = BGEvents[1];
                if (versionedMap)
                {
                    versionMap[0].SetActive(true);
                }
            }
            if (SelecMapManager.mapSelectedNum == 65)
            {
                BGMap.sprite = BGEvents[1];
                if (versionedMap)
                {
                    versionMap[1].SetActive(true);
                }
            }
            if (SelecMapManager.mapSelectedNum == 66)
            {
                BGMap.sprite = BGEvents[0];
                if (versionedMap)
                {
                    versionMap[1].SetActive(true);
                }
            }
        }
        else if(SelecMapManager.mapSelectedNum > 66 && SelecMapManager.mapSelectedNum <= 86)
        {
            // Each number from 67 to 86 appears in exactly one of the five lists below, so exactly
            // one branch runs. Sprite 4 is shared by two lists: 68 and 72 use version 0, while 77,
            // 81, 83 and 85 use version 1.
            if (SelecMapManager.mapSelectedNum == 67 || SelecMapManager.mapSelectedNum == 74)
            {
                BGMap.sprite = BGMapSprites[5];
                if (versionedMap)
                {
                    versionMap[1].SetActive(true);
                }
            }
            if (SelecMapManager.mapSelectedNum == 71 || SelecMapManager.mapSelectedNum == 75 || SelecMapManager.mapSelectedNum == 80 || SelecMapManager.mapSelectedNum == 84)
            {
                BGMap.sprite = BGMapSprites[3];
                if (versionedMap)
                {
                    versionMap[0].SetActive(true);
                }
            }
            if (SelecMapManager.mapSelectedNum == 68 || SelecMapManager.mapSelectedNum == 72)
            {
                BGMap.sprite = BGMapSprites[4];
                if (versionedMap)
                {
                    versionMap[0].SetActive(true);
                }
            }
            if (SelecMapManager.mapSelectedNum == 69 || SelecMapManager.mapSelectedNum == 76 || SelecMapManager.mapSelectedNum == 70 || SelecMapManager.mapSelectedNum == 73 || SelecMapManager.mapSelectedNum == 78 || SelecMapManager.mapSelectedNum == 82 || SelecMapManager.mapSelectedNum == 79 || SelecMapManager.mapSelectedNum == 86)
            {
                BGMap.sprite = BGMapSprites[2];
                if (versionedMap)
                {
                    versionMap[0].SetActive(true);
                }
            }
            if (SelecMapManager.mapSelectedNum == 77 || SelecMapManager.mapSelectedNum == 83 || SelecMapManager.mapSelectedNum == 81 || SelecMapManager.mapSelectedNum == 85)
            {
                BGMap.sprite = BGMapSprites[4];
                if (versionedMap)
                {
                    versionMap[1].SetActive(true);
                }
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
