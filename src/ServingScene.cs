/*
 * Drives the ice-cream assembly screen. Start clears the order fields kept in the shared
 * GameManager and hides the first child of every grid entry whose item is unlocked. Each click
 * handler looks up the clicked GameObject's name in the matching GameManager dictionary. An
 * unlocked item is drawn on the serving UITextures and its name is stored in GameManager; a locked
 * item is handed to InAppPurchases and the WatchVideoPopup panel is pushed. Scoops fill their
 * slots in order, and the scoop1, scoop2 and scoop3 flags decide where sprinkles, syrups and
 * wafers are placed.
 */
using UnityEngine;

public class ServingScene : BasePanel {


    // The main Items on the Canvas, that would have to be updated
    public UITexture cone;
    /// <summary>
    /// scoop1, scoop2 and scoop3 are filled in that order by ScoopItemClicked, one texture for each
    /// GameManager scoop flag.
    /// </summary>
    public UITexture scoop1;
    public UITexture scoop2;
    public UITexture scoop3;
    /// <summary>
    /// The three topping textures are moved by their click handlers and by UpdateThePositions so
    /// they sit on the highest filled scoop.
    /// </summary>
    public UITexture sprinkles;
    public UITexture syrups;
    public UITexture wafers;

    // Base Item which stores the item that has to be unlocked, or be used.
    BaseItem itemsToUnlock;

    // The Gameobjects
    public GameObject subScrollViews;
    // bool used to check if this step has been used previously, avoid autoswiping pages more than once.
    bool coneUsed, scoop1Used,scoop2Used,scoop3Used, sprinklesUsed, syrupsUsed, wafersUsed;

    // The Next Button in the MainGrid
    public GameObject nextButton;

    // Sub Scrollviews in the MainGrid
    public GameObject[] conesInGrid;
    public GameObject[] scoopInGrid;
    public GameObject[] sprinklesInGrid;
    public GameObject[] syrupsInGrid;
    public GameObject[] wafersInGrid;

    // The Main ScrollView
    public GameObject mainGrid;

    // bool to check if current page to switch in the main grid has been used.
    bool coneScrollcheck, pantsScrollcheck, scoopScrollcheck, sprinklesScrollcheck, syrupsScrollcheck, wafersScrollcheck;

    // Positions for the items, to set them over the Scoop when clicked.
    Vector3 sprinkles1Position, sprinkles2Position, sprinkles3Position;
    Vector3 syrups1Position, syrups2Position, syrups3Position;
    Vector3 wafers1Position, wafers2Position, wafers3Position;

    /// <summary>
    /// Main Start function.
    /// </summary>
    void Start() {
        AdManager.Instance.hideBanner();
        // Each topping has one local position per scoop count, and y grows with the count
        // (sprinkles go 175.3, 278, 365), so the topping lands on the top scoop.
        sprinkles1Position = new Vector3(-11f, 175.3f, 0);
        sprinkles2Position = new Vector3(-11f, 278f, 0);
        sprinkles3Position = new Vector3(-11f, 365, 0);

        syrups1Position = new Vector3(-1f, 143.1f, 0);
        syrups2Position = new Vector3(-1f, 252f, 0);
        syrups3Position = new Vector3(-1f, 327f, 0);

        wafers1Position = new Vector3(-1f, 214, 0);
        wafers2Position = new Vector3(-1f, 317.5f, 0);
        wafers3Position = new Vector3(-1f, 404, 0);

        // The order lives in the shared GameManager, so it is cleared each time this screen
        // starts; a scoop1 flag left over from an earlier order would send the first scoop click
        // to slot two.
        Singleton<GameManager>.Instance.coneName = null;
        Singleton<GameManager>.Instance.scoop1 = false;
        Singleton<GameManager>.Instance.scoop2 = false;
        Singleton<GameManager>.Instance.scoop3 = false;

        coneScrollcheck = false;
        scoopScrollcheck = false;
        scoopScrollcheck = false;
        sprinklesScrollcheck = false;
        syrupsScrollcheck = false;
        wafersScrollcheck = false;

        Singleton<GameManager>.Instance.coneName = null;
        Singleton<GameManager>.Instance.scoopName = null;
        Singleton<GameManager>.Instance.scoop2Name = null;
        Singleton<GameManager>.Instance.scoop3Name = null;
        Singleton<GameManager>.Instance.sprinklesName = null;
        Singleton<GameManager>.Instance.syrupsName = null;
        Singleton<GameManager>.Instance.waferName = null;
        // Clearing these flags lets the first pick in each category scroll the grid again.
        coneUsed = false; scoop1Used = false;scoop2Used = false; scoop3Used = false; sprinklesUsed = false; syrupsUsed = false; wafersUsed = false;
        InitializeConeArray();
        InitializeScoopArray();
        InitializeSprinklesArray();
        InitializeSyrupsArray();
        InitializeWafersArray();
    }

    /// <summary>
    /// Pairs the i-th key of coneDictionary with conesInGrid[i] and hides that entry's first child
    /// when the item is unlocked; locked entries keep it visible. conesInGrid must follow the
    /// dictionary's key order and be at least as long, or the indexing throws
    /// IndexOutOfRangeException.
    /// </summary>
    public void InitializeConeArray()
    {
        int i = 0;
        foreach (string key in Singleton<GameManager>.Instance.coneDictionary.Keys)
        {
            if (!Singleton<GameManager>.Instance.coneDictionary[key].isLocked)
            {
                conesInGrid[i].transform.GetChild(0).gameObject.SetActive(false);
            }
            i++;
        }
    }

    /// <summary>
    /// Same pairing as InitializeConeArray, applied to scoopDictionary and scoopInGrid.
    /// </summary>
    public void InitializeScoopArray()
    {
        int i = 0;
        foreach (string key in Singleton<GameManager>.Instance.scoopDictionary.Keys)
        {
            if (!Singleton<GameManager>.Instance.scoopDictionary[key].isLocked)
            {
                scoopInGrid[i].transform.GetChild(0).gameObject.SetActive(false);
            }
            i++;
        }
    }

    public void InitializeSprinklesArray()
    {
        int i = 0;
        foreach (string key in Singleton<GameManager>.Instance.sprinklesDictionary.Keys)
        {
            if (!Singleton<GameManager>.Instance.sprinklesDictionary[key].isLocked)
            {
                sprinklesInGrid[i].transform.GetChild(0).gameObject.SetActive(false);
            }
            i++;
        }
    }

    public void InitializeSyrupsArray()
    {
        int i = 0;
        foreach (string key in Singleton<GameManager>.Instance.syrupsDictionary.Keys)
        {
            if (!Singleton<GameManager>.Instance.syrupsDictionary[key].isLocked)
            {
                syrupsInGrid[i].transform.GetChild(0).gameObject.SetActive(false);
            }
            i++;
        }
    }

    public void InitializeWafersArray()
    {
        int i = 0;
        foreach (string key in Singleton<GameManager>.Instance.wafersDictionary.Keys)
        {
            if (!Singleton<GameManager>.Instance.wafersDictionary[key].isLocked)
            {
                wafersInGrid[i].transform.GetChild(0).gameObject.SetActive(false);
            }
            i++;
        }
    }

    // The following functions Handle the Item Click events.
    public void coneItemClicked(GameObject Item) {

        // The GameObject's name is the dictionary key, so each grid entry must be named exactly
        // like its key; an unknown name throws KeyNotFoundException.
        itemsToUnlock = Singleton<GameManager>.Instance.coneDictionary[Item.name];

        if (!Singleton<GameManager>.Instance.coneDictionary[Item.name].isLocked)
        {
            Singleton<SoundManager>.Instance.PlayButton1Sound();
            Singleton<GameManager>.Instance.coneName = Item.name;
            // Only the first unlocked cone schedules a scroll, and later cones just swap the
            // texture. Invoke finds CallNextPage by its name string, so renaming that method
            // silently stops the scroll.
            if (!coneUsed) {
                Invoke("CallNextPage",0.5f);
                coneUsed = true;
            }
            // The texture is loaded from Resources by item name, and Resources.Load returns null
            // when nothing exists at that path. MakePixelPerfect then sizes the widget to the
            // loaded texture.
            cone.mainTexture = Resources.Load<Texture>("ServingScene/cone/" + Item.name);
            cone.MakePixelPerfect();
            EmitShineParticles.Instance.EmitTheParticles();
        }
        else
        {

            // The item, its display name and the clicked entry's texture are stored on
            // InAppPurchases before the popup is pushed, because WatchVideoPopup reads them in its
            // Start.
            Singleton<InAppPurchases>.Instance.itemToUnlock = itemsToUnlock;
            Singleton<InAppPurchases>.Instance.itemToUnlockText = Singleton<GameManager>.Instance.coneDictionary[Item.name].itemName;
            Debug.Log(Item.GetComponent<UITexture>().mainTexture.name);
            Singleton<InAppPurchases>.Instance.itemToUnlockTexture = Item.GetComponent<UITexture>().mainTexture;
            GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.WatchVideoPopup);
        }
    }
    public void ScoopItemClicked(GameObject Item) {
         
        itemsToUnlock = Singleton<GameManager>.Instance.scoopDictionary[Item.name];

        if (!Singleton<GameManager>.Instance.scoopDictionary[Item.name].isLocked)
        {
            Singleton<SoundManager>.Instance.PlayButton1Sound();
            // Slots fill from the GameManager flags. The first click goes to scoop1 and shows the
            // Next button, and the second goes to scoop2. Every later click takes the third
            // branch, which checks only scoop1 and scoop2, so it keeps replacing scoop3's texture.
            if (!Singleton<GameManager>.Instance.scoop1 && !Singleton<GameManager>.Instance.scoop2 && !Singleton<GameManager>.Instance.scoop3) {
                scoop1.mainTexture = Resources.Load<Texture>("ServingScene/scoop/" + Item.name);
                scoop1.MakePixelPerfect();
                Singleton<GameManager>.Instance.scoop1 = true;
                nextButton.SetActive(true);
                Singleton<GameManager>.Instance.scoopName = Item.name;
            }
            else if (Singleton<GameManager>.Instance.scoop1 && !Singleton<GameManager>.Instance.scoop2 && !Singleton<GameManager>.Instance.scoop3) {
                scoop2.mainTexture = Resources.Load<Texture>("ServingScene/scoop/" + Item.name);
                scoop2.MakePixelPerfect();
                Singleton<GameManager>.Instance.scoop2 = true;
                Singleton<GameManager>.Instance.scoop2Name = Item.name;
            }
            else if (Singleton<GameManager>.Instance.scoop1 && Singleton<GameManager>.Instance.scoop2) {
                scoop3.mainTexture = Resources.Load<Texture>("ServingScene/scoop/" + Item.name);
                scoop3.MakePixelPerfect();
                Singleton<GameManager>.Instance.scoop3 = true;
                Singleton<GameManager>.Instance.scoop3Name = Item.name;
                // The grid scrolls only the first time the third scoop is placed; placing one or
                // two scoops does not scroll it.
                if (!scoop1Used) {
                    Invoke("CallNextPage", 0.5f);
                    scoop1Used = true;
                }
            }
            // Runs after every unlocked scoop click, so toppings already placed move up to the new
            // top scoop.
            UpdateThePositions();

            EmitShineParticles.Instance.EmitTheParticles();
        }
        else
        {
            Singleton<InAppPurchases>.Instance.itemToUnlock = itemsToUnlock;
            Singleton<InAppPurchases>.Instance.itemToUnlockText = Singleton<GameManager>.Instance.scoopDictionary[Item.name].itemName;
            Debug.Log(Item.GetComponent<UITexture>().mainTexture.name);
            Singleton<InAppPurchases>.Instance.itemToUnlockTexture = Item.GetComponent<UITexture>().mainTexture;
            GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.WatchVideoPopup);
        }
    }

    public void SprinklesItemClicked(GameObject Item) {

        itemsToUnlock = Singleton<GameManager>.Instance.sprinklesDictionary[Item.name];

        if (!Singleton<GameManager>.Instance.sprinklesDictionary[Item.name].isLocked)
        {
            Singleton<SoundManager>.Instance.PlayButton1Sound();
            // The name is stored, and the first pick scrolls the grid, even when no scoop is
            // placed; only the position and texture depend on the scoop flags.
            Singleton<GameManager>.Instance.sprinklesName = Item.name;
            if (!sprinklesUsed) {
                Invoke("CallNextPage", 0.5f);
                sprinklesUsed = true;
            }
            // With one scoop the topping uses sprinkles1Position, with two sprinkles2Position and
            // with three sprinkles3Position. With no scoop none of these branches match, and the
            // position is left as it was.
            if (Singleton<GameManager>.Instance.scoop1 && !Singleton<GameManager>.Instance.scoop2 && !Singleton<GameManager>.Instance.scoop3) {
                sprinkles.transform.localPosition = sprinkles1Position;
            }
            else if (Singleton<GameManager>.Instance.scoop1 && Singleton<GameManager>.Instance.scoop2 && !Singleton<GameManager>.Instance.scoop3)
            {
                sprinkles.transform.localPosition = sprinkles2Position;
            }
            else if (Singleton<GameManager>.Instance.scoop1 && Singleton<GameManager>.Instance.scoop2 && Singleton<GameManager>.Instance.scoop3)
            {
                sprinkles.transform.localPosition = sprinkles3Position;
            }
            // Without a first scoop the texture is not applied, so picking sprinkles before any
            // scoop only records the name.
            if (Singleton<GameManager>.Instance.scoop1) {
                sprinkles.mainTexture = Resources.Load<Texture>("ServingScene/Sprinkles/" + Item.name);
                sprinkles.MakePixelPerfect();
                EmitShineParticles.Instance.EmitTheParticles();
            }
        }
        else
        {
            Singleton<InAppPurchases>.Instance.itemToUnlock = itemsToUnlock;
            Singleton<InAppPurchases>.Instance.itemToUnlockText = Singleton<GameManager>.Instance.sprinklesDictionary[Item.name].itemName;
            Debug.Log(Item.GetComponent<UITexture>().mainTexture.name);
            Singleton<InAppPurchases>.Instance.itemToUnlockTexture = Item.GetComponent<UITexture>().mainTexture;
            GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.WatchVideoPopup);
        }
    }

    /// <summary>
    /// Follows the same steps as SprinklesItemClicked, using the syrups widget, the syrup positions
    /// and the ServingScene/Syrup folder.
    /// </summary>
    public void SyrupsItemClicked(GameObject Item) {
        itemsToUnlock = Singleton<GameManager>.Instance.syrupsDictionary[Item.name];
        if (!Singleton<GameManager>.Instance.syrupsDictionary[Item.name].isLocked)
        {
            Singleton<SoundManager>.Instance.PlayButton1Sound();
            Singleton<GameManager>.Instance.syrupsName = Item.name;
            if (!syrupsUsed) {
                Invoke("CallNextPage", 0.5f);
                syrupsUsed = true;
            }
            if (Singleton<GameManager>.Instance.scoop1 && !Singleton<GameManager>.Instance.scoop2 && !Singleton<GameManager>.Instance.scoop3) {
                syrups.transform.localPosition = syrups1Position;
            }
            else if (Singleton<GameManager>.Instance.scoop1 && Singleton<GameManager>.Instance.scoop2 && !Singleton<GameManager>.Instance.scoop3) {
                syrups.transform.localPosition = syrups2Position;
            }
            else if (Singleton<GameManager>.Instance.scoop1 && Singleton<GameManager>.Instance.scoop2 && Singleton<GameManager>.Instance.scoop3) {
                syrups.transform.localPosition = syrups3Position;
            }
            if (Singleton<GameManager>.Instance.scoop1) {
                syrups.mainTexture = Resources.Load<Texture>("ServingScene/Syrup/" + Item.name);
                syrups.MakePixelPerfect();
                EmitShineParticles.Instance.EmitTheParticles();
            }
        }
        else
        {
            Singleton<InAppPurchases>.Instance.itemToUnlock = itemsToUnlock;
            Singleton<InAppPurchases>.Instance.itemToUnlockText = Singleton<GameManager>.Instance.syrupsDictionary[Item.name].itemName;
            Debug.Log(Item.GetComponent<UITexture>().mainTexture.name);
            Singleton<InAppPurchases>.Instance.itemToUnlockTexture = Item.GetComponent<UITexture>().mainTexture;
            GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.WatchVideoPopup);
        }
    }

    /// <summary>
    /// Works like SprinklesItemClicked but never schedules CallNextPage, so picking a wafer does
    /// not scroll the grid.
    /// </summary>
    public void WafersItemClicked(GameObject Item) {
        itemsToUnlock = Singleton<GameManager>.Instance.wafersDictionary[Item.name];
        if (!Singleton<GameManager>.Instance.wafersDictionary[Item.name].isLocked)
        {
            Singleton<SoundManager>.Instance.PlayButton1Sound();
            Singleton<GameManager>.Instance.waferName = Item.name;
            if (Singleton<GameManager>.Instance.scoop1 && !Singleton<GameManager>.Instance.scoop2 && !Singleton<GameManager>.Instance.scoop3) {
                wafers.transform.localPosition = wafers1Position;
            }
            else if (Singleton<GameManager>.Instance.scoop1 && Singleton<GameManager>.Instance.scoop2 && !Singleton<GameManager>.Instance.scoop3) {
                wafers.transform.localPosition = wafers2Position;
            }
            else if (Singleton<GameManager>.Instance.scoop1 && Singleton<GameManager>.Instance.scoop2 && Singleton<GameManager>.Instance.scoop3) {
                wafers.transform.localPosition = wafers3Position;
            }
            if (Singleton<GameManager>.Instance.scoop1) {
                wafers.mainTexture = Resources.Load<Texture>("ServingScene/Waffers/" + Item.name);
                wafers.MakePixelPerfect();
                EmitShineParticles.Instance.EmitTheParticles();
            }
        }
        else
        {
            Singleton<InAppPurchases>.Instance.itemToUnlock = itemsToUnlock;
            Singleton<InAppPurchases>.Instance.itemToUnlockText = Singleton<GameManager>.Instance.wafersDictionary[Item.name].itemName;
            Debug.Log(Item.GetComponent<UITexture>().mainTexture.name);
            Singleton<InAppPurchases>.Instance.itemToUnlockTexture = Item.GetComponent<UITexture>().mainTexture;
            GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.WatchVideoPopup);
        }
    }
    /// <summary>
    /// Moves all three toppings to the positions set for the current scoop count, and nothing moves
    /// while scoop1 is unset. Example: after the second scoop, sprinkles go to (-11, 278), syrups
    /// to (-1, 252) and wafers to (-1, 317.5).
    /// </summary>
    void UpdateThePositions() {
        if (Singleton<GameManager>.Instance.scoop1 && !Singleton<GameManager>.Instance.scoop2 && !Singleton<GameManager>.Instance.scoop3) {
            sprinkles.transform.localPosition = sprinkles1Position;
            syrups.transform.localPosition = syrups1Position;
            wafers.transform.localPosition = wafers1Position;
        }
        else if (Singleton<GameManager>.Instance.scoop1 && Singleton<GameManager>.Instance.scoop2 && !Singleton<GameManager>.Instance.scoop3) {
            sprinkles.transform.localPosition = sprinkles2Position;
            syrups.transform.localPosition = syrups2Position;
            wafers.transform.localPosition = wafers2Position;
        }
        else if (Singleton<GameManager>.Instance.scoop1 && Singleton<GameManager>.Instance.scoop2 && Singleton<GameManager>.Instance.scoop3) {
            sprinkles.transform.localPosition = sprinkles3Position;
            syrups.transform.localPosition = syrups3Position;
            wafers.transform.localPosition = wafers3Position;
        }
    }
    // Navigate to the next Page in the Main Grid.
    void CallNextPage(){

        // Each CallNextPage triggers NextPage three times on mainGrid's MyScrollView1. mainGrid
        // must carry that component, or GetComponent returns null and the call throws.
        mainGrid.GetComponent<MyScrollView1>().NextPage();
        mainGrid.GetComponent<MyScrollView1>().NextPage();
        mainGrid.GetComponent<MyScrollView1>().NextPage();

       
    }
    // OnClick for the Next Button.
    public void NextButtonClick(){
        // The chosen cone, scoop and topping names remain in GameManager when FinalScene is
        // pushed.
        Singleton<SoundManager>.Instance.PlayButtonSound();
        GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.FinalScene);
    }
    /// <summary>
    /// Re-applies the unlock state to all five grids. It only ever hides children and never shows
    /// one again.
    /// </summary>
    void UpdateUIChanges()
    {
        InitializeConeArray();
        InitializeScoopArray();
        InitializeSprinklesArray();
        InitializeSyrupsArray();
        InitializeWafersArray();
    }
	
    /// <summary>
    /// mainGrid must carry a UIWrapContent, or this throws.
    /// </summary>
    public void ActiveWrapeContent()
    {
        mainGrid.gameObject.GetComponent<UIWrapContent>().enabled = true;
    }
}
