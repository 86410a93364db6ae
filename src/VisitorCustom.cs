/*
 * Builds and tears down the decoration pieces of four rooms, each room handled as one group.
 * Create calls Create on every piece, and Destroy calls Destroy on every piece and then unloads
 * unused assets. A static flag per room makes a second Create or Destroy in a row do nothing, and
 * Start builds only the living room.
 */
using UnityEngine;

public class VisitorCustom : MonoBehaviour
{
    public VisitorDressingCloth dressingCloth;
    public VisitorDressingSkin dressingSkin;
    public VisitorDressingEyes dressingEyes;
    public VisitorDressingHat dressingHat;
    public VisitorDressingGlasses dressingGlasses;

    public VisitorLivingCarpet livingCarpet;
    public VisitorLivingGround livingGround;
    public VisitorLivingLeft livingLeft;
    public VisitorLivingRight livingRight;
    public VisitorLivingSky livingSky;

    public VisitorRoomPillow roomPillow;
    public VisitorRoomShelf roomShelf;
    public VisitorRoomBed roomBed;
    public VisitorRoomWall roomWall;
    public VisitorRoomLamp roomLamp;

    public VisitorKitchenTable kitchenTable;
    public VisitorKitchenFridge kitchenFridge;
    public VisitorKitchenWindow kitchenWindow;
    public VisitorKitchenWall kitchenWall;

    public VisitorBathroomCarpet bathroomCarpet;
    public VisitorBathroomGround bathroomGround;
    public VisitorBathroomMirror bathroomMirror;
    public VisitorBathroomWall bathroomWall;
    public VisitorBathroomTowel bathroomTowel;

    /// <summary>
    /// Static, so every VisitorCustom instance shares the created state; each flag is set at the
    /// end of its Create and cleared at the end of its Destroy.
    /// </summary>
    public static bool isVisitorLivingCreated;
    public static bool isVisitorRoomCreated;
    public static bool isVisitorKitchenCreated = false;
    public static bool isVisitorBathroomCreated;

    /// <summary>
    /// The other rooms are built only when their Create method is called from elsewhere.
    /// </summary>
    void Start()
    {
        CreateLiving();
    }

    /// <summary>
    /// Each piece also skips a second Create on its own, so this flag mainly spares the repeated
    /// calls.
    /// </summary>
    public void CreateKitchen ()
    {
        if (!isVisitorKitchenCreated)
        {
            kitchenTable.Create();
            kitchenWindow.Create();
            kitchenFridge.Create();
            kitchenWall.Create();
            isVisitorKitchenCreated = true;
        }
    }

    public void DestroyKitchen()
    {
        if (isVisitorKitchenCreated)
        {
            kitchenTable.Destroy();
            kitchenWindow.Destroy();
            kitchenFridge.Destroy();
            kitchenWall.Destroy();
            // Runs after the pieces are destroyed, so the prefabs they loaded through Resources
            // can be released as unused.
            Resources.UnloadUnusedAssets();
            isVisitorKitchenCreated = false;
        }
    }



    /// <summary>
    /// Same guarded pattern as CreateKitchen, here over five pieces.
    /// </summary>
    public void CreateBathroom()
    {
        if (!isVisitorBathroomCreated)
        {
            bathroomCarpet.Create();
            bathroomMirror.Create();
            bathroomGround.Create();
            bathroomTowel.Create();
            bathroomWall.Create();
            isVisitorBathroomCreated = true;
        }
    }

    public void DestroyBathroom()
    {
        if (isVisitorBathroomCreated)
        {
            bathroomCarpet.Destroy();
            bathroomMirror.Destroy();
            bathroomGround.Destroy();
            bathroomTowel.Destroy();
            bathroomWall.Destroy();
            Resources.UnloadUnusedAssets();
            isVisitorBathroomCreated = false;
        }
    }

    public void CreateRoom ()
    {
        if (!isVisitorRoomCreated)
        {
            roomLamp.Create();
            roomPillow.Create();
            roomBed.Create();
            roomShelf.Create();
            roomWall.Create();
            isVisitorRoomCreated = true;
        }
    }

    /// <summary>
    /// Pieces are destroyed only while the flag is set, so each creation is matched by one
    /// destruction.
    /// </summary>
    public void DestroyRoom ()
    {
        if (isVisitorRoomCreated)
        {
            roomLamp.Destroy();
            roomPillow.Destroy();
            roomBed.Destroy();
            roomShelf.Destroy();
            roomWall.Destroy();
            Resources.UnloadUnusedAssets();
            isVisitorRoomCreated = false;
        }
    }

    public void CreateLiving ()
    {
        if (!isVisitorLivingCreated)
        {
            livingCarpet.Create();
            livingRight.Create();
            livingGround.Create();
            livingSky.Create();
            livingLeft.Create();
            isVisitorLivingCreated = true;
        }
    }

    public void DestroyLiving()
    {
        if (isVisitorLivingCreated)
        {
            livingCarpet.Destroy();
            livingRight.Destroy();
            livingGround.Destroy();
            livingSky.Destroy();
            livingLeft.Destroy();
            Resources.UnloadUnusedAssets();
            isVisitorLivingCreated = false;
        }
    }
}
