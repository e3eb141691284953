/*
 * Sets each stage's look from 50 inspector slots, numbered 0 to 49: a background tint, four shield
 * colours, an enemy prefab and a switch rotation speed. A counter stored under the PlayerPrefs key
 * "ColorsSave" is loaded in Start, raised by one at each milestone in OnLevelUp, and saved when
 * that milestone's animation ends. LevelUp runs OnLevelUp, which picks its slot from the current
 * level. The other four public methods set the counter instead and run LoadColors, which picks the
 * slot from the counter through ApplyLevelColors and then adapts speed, enemy shapes and the
 * shield to GameManager.gamemode. Both paths write into a GameManager on this same GameObject.
 */
using System;
using System.Collections;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class LevelsManager : MonoBehaviour
{
    /// <summary>
    /// Written only by ApplyLevelColors, and only when GameManager.gamemode is 2. It then holds the
    /// one shield colour drawn at random from the slot's first three. Because it is static, the
    /// value is shared by every instance and survives until the next such write.
    /// </summary>
    public static Color shieldColor;
    /// <summary>
    /// Every entry has its SpriteRenderer colour replaced on each slot change, so each entry needs
    /// a SpriteRenderer. All entries get the same tint. An empty array just means no background is
    /// recoloured.
    /// </summary>
    public GameObject[] backgrounds;
    /// <summary>
    /// Only indices 0 to 3 are used, and they pair one to one with ShildColor_N[0..3] and
    /// GameManager.colors[0..3]. With fewer than four entries the indexed writes throw
    /// IndexOutOfRangeException.
    /// </summary>
    public GameObject[] shieldObject;
    /// <summary>
    /// Indexed directly by slot number 0 to 49, so it needs at least 50 prefabs. In gamemode 3,
    /// LoadColors also draws four random entries from it and reads a SpriteRenderer on each one or
    /// its children for the icons.
    /// </summary>
    public GameObject[] enemies;
    /// <summary>
    /// Holds the RotateSwitch whose speed is set here. The speed runs from 1.5 at the lowest slots
    /// to 2.8 at slot 49. LoadColors then forces 1.5 in gamemode 1 and 0 in gamemode 3.
    /// </summary>
    public GameObject switchObj;
    /// <summary>
    /// Switched on at the start of each milestone in OnLevelUp and off about one second later,
    /// after both half-second waits. LoadColors does not touch it.
    /// </summary>
    public GameObject door;
    /// <summary>
    /// Only its AudioSource is used, to play levelUpSound once at full volume.
    /// </summary>
    public GameObject sound;
    /// <summary>
    /// LoadColors turns its CircleCollider2D and ShieldManager off in gamemode 3 and back on in
    /// every other mode.
    /// </summary>
    public GameObject shield;
    /// <summary>
    /// Four icons, one per random enemy picked in gamemode 3. Icon N shows the sprite of the prefab
    /// placed in GameManager.ShapsEnemyPrefab[N].
    /// </summary>
    public GameObject[] shapsIcon;

    /// <summary>
    /// Played by OnLevelUp only while GameManager.enabeldSound is true.
    /// </summary>
    public AudioClip levelUpSound;
    /// <summary>
    /// Set to "LEVEL UP!" at every milestone. Nothing in this class clears or changes it
    /// afterwards.
    /// </summary>
    public Text levelUp_Text;

    /// <summary>
    /// Background tint per slot, BGColor_0 to BGColor_49. Slot 0 is reached only when LoadColors
    /// sees a counter of exactly 0, because OnLevelUp's first milestone already uses slot 1.
    /// </summary>
    public Color BGColor_0;
    public Color BGColor_1;
    public Color BGColor_2;
    public Color BGColor_3;
    public Color BGColor_4;
    public Color BGColor_5;
    public Color BGColor_6;
    public Color BGColor_7;
    public Color BGColor_8;
    public Color BGColor_9;
    public Color BGColor_10;
    public Color BGColor_11;
    public Color BGColor_12;
    public Color BGColor_13;
    public Color BGColor_14;
    public Color BGColor_15;
    public Color BGColor_16;
    public Color BGColor_17;
    public Color BGColor_18;
    public Color BGColor_19;
    public Color BGColor_20;
    public Color BGColor_21;
    public Color BGColor_22;
    public Color BGColor_23;
    public Color BGColor_24;
    public Color BGColor_25;
    public Color BGColor_26;
    public Color BGColor_27;
    public Color BGColor_28;
    public Color BGColor_29;
    public Color BGColor_30;
    public Color BGColor_31;
    public Color BGColor_32;
    public Color BGColor_33;
    public Color BGColor_34;
    public Color BGColor_35;
    public Color BGColor_36;
    public Color BGColor_37;
    public Color BGColor_38;
    public Color BGColor_39;
    public Color BGColor_40;
    public Color BGColor_41;
    public Color BGColor_42;
    public Color BGColor_43;
    public Color BGColor_44;
    public Color BGColor_45;
    public Color BGColor_46;
    public Color BGColor_47;
    public Color BGColor_48;
    public Color BGColor_49;

    /// <summary>
    /// Shield colours per slot, ShildColor_0 to ShildColor_49. Each array must hold at least four
    /// colours. Indices 0 to 3 feed GameManager.colors and the four shield parts, and in gamemode 2
    /// only indices 0 to 2 can be drawn as the single shield colour.
    /// </summary>
    public Color[] ShildColor_0;
    public Color[] ShildColor_1;
    public Color[] ShildColor_2;
    public Color[] ShildColor_3;
    public Color[] ShildColor_4;
    public Color[] ShildColor_5;
    public Color[] ShildColor_6;
    public Color[] ShildColor_7;
    public Color[] ShildColor_8;
    public Color[] ShildColor_9;
    public Color[] ShildColor_10;
    public Color[] ShildColor_11;
    public Color[] ShildColor_12;
    public Color[] ShildColor_13;
    public Color[] ShildColor_14;
    public Color[] ShildColor_15;
    public Color[] ShildColor_16;
    public Color[] ShildColor_17;
    public Color[] ShildColor_18;
    public Color[] ShildColor_19;
    public Color[] ShildColor_20;
    public Color[] ShildColor_21;
    public Color[] ShildColor_22;
    public Color[] ShildColor_23;
    public Color[] ShildColor_24;
    public Color[] ShildColor_25;
    public Color[] ShildColor_26;
    public Color[] ShildColor_27;
    public Color[] ShildColor_28;
    public Color[] ShildColor_29;
    public Color[] ShildColor_30;
    public Color[] ShildColor_31;
    public Color[] ShildColor_32;
    public Color[] ShildColor_33;
    public Color[] ShildColor_34;
    public Color[] ShildColor_35;
    public Color[] ShildColor_36;
    public Color[] ShildColor_37;
    public Color[] ShildColor_38;
    public Color[] ShildColor_39;
    public Color[] ShildColor_40;
    public Color[] ShildColor_41;
    public Color[] ShildColor_42;
    public Color[] ShildColor_43;
    public Color[] ShildColor_44;
    public Color[] ShildColor_45;
    public Color[] ShildColor_46;
    public Color[] ShildColor_47;
    public Color[] ShildColor_48;
    public Color[] ShildColor_49;

    /// <summary>
    /// Milestone counter. Start and LevelsLevelColor load it from "ColorsSave",
    /// Scored/ColoredLevelColors replace it with a random 0 to 48, and ShapsLevelColors sets it to
    /// 0. OnLevelUp adds one to it and saves it. LoadColors reads it to choose a slot, while
    /// OnLevelUp chooses its slot from the level, not from this value.
    /// </summary>
    int currentlevelSave;

    /// <summary>
    /// Loads the saved counter once, when the component starts. Nothing is coloured here: only
    /// OnLevelUp and LoadColors change the stage.
    /// </summary>
    void Start()
    {
        // GetInt returns 0 when the key has never been written. So with no save, a later
        // LoadColors shows slot 0 unless an entry method replaces the value first.
        currentlevelSave = PlayerPrefs.GetInt("ColorsSave");
    }

    /// <summary>
    /// Always starts a new coroutine, whatever the level. OnLevelUp itself checks
    /// GameManager.currentLevel, and for non-milestone levels it ends at once without changing
    /// anything.
    /// </summary>
    public void LevelUp()
    {
        // Started by name rather than by IEnumerator, so the StopCoroutine("OnLevelUp") calls
        // inside the milestone blocks can reach it. Unity's string overload of StopCoroutine only
        // affects coroutines started with the string overload. Each call starts a separate
        // instance.
        StartCoroutine("OnLevelUp");
    }
    /// <summary>
    /// Every milestone block runs the same sequence over about one second. First it bumps the
    /// counter, shows the door and plays the sound, then waits 0.5 s. Next it sets speed, label,
    /// background, enemy prefab and GameManager.colors, then waits 0.5 s again. Last it recolours
    /// the shield sprites, hides the door and saves the counter. GameManager.currentLevel is read
    /// anew at each test, after any earlier block's waits.
    /// </summary>
    IEnumerator OnLevelUp()
    {
        // Only multiples of 5 from 5 to 245 have a block. Any other level reaches the end with no
        // yield, so the coroutine finishes in the same frame and changes nothing. Milestone level
        // L takes its background, enemy and shield colours from slot L / 5: level 5 uses slot 1,
        // and level 245 uses slot 49.
        if (GameManager.currentLevel == 5)
        {
            // Raised before any wait, so the field changes even if the run is cut short before the
            // save at the end of the block. The new value is simply the old one plus one: a
            // counter loaded as 3 becomes 4 here, although level 5 shows slot 1.
            currentlevelSave += 1;
            // Stays visible for the whole transition, from before the first wait until the shield
            // sprites match the new slot.
            door.SetActive(true);
            // Only the sound depends on this flag. The rest of the block runs the same way with
            // sound off.
            if (GameManager.enabeldSound)
            {
                // PlayOneShot layers the clip over anything already playing on that AudioSource
                // instead of replacing it, at volume scale 1.
                sound.GetComponent<AudioSource>().PlayOneShot(levelUpSound, 1f);
            }
            // First half-second pause. The door and sound come first, and the new stage appears
            // only after it.
            yield return new WaitForSeconds(0.5f);
            // Slot 1 speed, 1.5. This is the same value LoadColors gives slots 0 and 1, so the
            // first milestone changes colours and enemy but not the rotation rate.
            switchObj.GetComponent<RotateSwitch>().speed = 1.5f;
            // Set on every milestone and never reset here, so the label keeps reading LEVEL UP!
            // until other code changes it.
            levelUp_Text.text = "LEVEL UP!";
            foreach (GameObject bg in backgrounds)
            {
                // All backgrounds switch tint in the same frame, with no fade between slots.
                bg.GetComponent<SpriteRenderer>().color = BGColor_1;
            }
            // Replaces the prefab reference held by GameManager. Objects already created from the
            // previous prefab are not changed by this assignment.
            GetComponent<GameManager>().enemyPrefab = enemies[1];
            // GameManager.colors is filled half a second before the visible shield sprites. For
            // that half second the array already holds slot 1 while the shield still shows the
            // previous slot. Each GetComponent call looks the component up again, and all four
            // find the same GameManager.
            GetComponent<GameManager>().colors[0] = ShildColor_1[0];
            GetComponent<GameManager>().colors[1] = ShildColor_1[1];
            GetComponent<GameManager>().colors[2] = ShildColor_1[2];
            GetComponent<GameManager>().colors[3] = ShildColor_1[3];
            // Second pause. The shield recolouring below waits for it.
            yield return new WaitForSeconds(0.5f);
            // Parts 0 to 3 take ShildColor_1[0] to [3] in the same order used for
            // GameManager.colors, so index N means the same colour in both.
            shieldObject[0].GetComponent<SpriteRenderer>().color = ShildColor_1[0];
            shieldObject[1].GetComponent<SpriteRenderer>().color = ShildColor_1[1];
            shieldObject[2].GetComponent<SpriteRenderer>().color = ShildColor_1[2];
            shieldObject[3].GetComponent<SpriteRenderer>().color = ShildColor_1[3];
            // Hidden only once the shield shows the new slot, so the door covers the whole
            // recolouring.
            door.SetActive(false);
            // Persisting last means that if the run stops during either wait, for example because
            // the object is disabled or destroyed, the old count stays on disk while the field
            // already holds the new one.
            PlayerPrefs.SetInt("ColorsSave", currentlevelSave);
            // Stops every coroutine on this behaviour started under the name OnLevelUp. That
            // includes other level-up runs begun through LevelUp that are still inside their
            // waits.
            StopCoroutine("OnLevelUp");
        }

        // Level 10 uses slot 2: BGColor_2, enemies[2] and ShildColor_2, and the switch rises from
        // 1.5 to 1.6. Every following block repeats the sequence of the first; only the level
        // tested, the slot number and the speed differ.
        if (GameManager.currentLevel == 10)
        {
            currentlevelSave += 1;
            door.SetActive(true);
            if (GameManager.enabeldSound)
            {
                sound.GetComponent<AudioSource>().PlayOneShot(levelUpSound, 1f);
            }
            yield return new WaitForSeconds(0.5f);
            switchObj.GetComponent<RotateSwitch>().speed = 1.6f;
            levelUp_Text.text = "LEVEL UP!";
            foreach (GameObject bg in backgrounds)
            {
                bg.GetComponent<SpriteRenderer>().color = BGColor_2;
            }
            GetComponent<GameManager>().enemyPrefab = enemies[2];
            GetComponent<GameManager>().colors[0] = ShildColor_2[0];
            GetComponent<GameManager>().colors[1] = ShildColor_2[1];
            GetComponent<GameManager>().colors[2] = ShildColor_2[2];
            GetComponent<GameManager>().colors[3] = ShildColor_2[3];
            yield return new WaitForSeconds(0.5f);
            shieldObject[0].GetComponent<SpriteRenderer>().color = ShildColor_2[0];
            shieldObject[1].GetComponent<SpriteRenderer>().color = ShildColor_2[1];
            shieldObject[2].GetComponent<SpriteRenderer>().color = ShildColor_2[2];
            shieldObject[3].GetComponent<SpriteRenderer>().color = ShildColor_2[3];
            door.SetActive(false);
            PlayerPrefs.SetInt("ColorsSave", currentlevelSave);
            StopCoroutine("OnLevelUp");
        }

        // Level 15 uses slot 3 at speed 1.6, unchanged from level 10. This milestone changes
        // colours and enemy prefab but leaves the rotation rate as it was.
        if (GameManager.currentLevel == 15)
        {
            currentlevelSave += 1;
            door.SetActive(true);
            if (GameManager.enabeldSound)
            {
                sound.GetComponent<AudioSource>().PlayOneShot(levelUpSound, 1f);
            }
            yield return new WaitForSeconds(0.5f);
            switchObj.GetComponent<RotateSwitch>().speed = 1.6f;
            levelUp_Text.text = "LEVEL UP!";

            foreach (GameObject bg in backgrounds)
            {
                bg.GetComponent<SpriteRenderer>().color = BGColor_3;
            }
            GetComponent<GameManager>().enemyPrefab = enemies[3];
            GetComponent<GameManager>().colors[0] = ShildColor_3[0];
            GetComponent<GameManager>().colors[1] = ShildColor_3[1];
            GetComponent<GameManager>().colors[2] = ShildColor_3[2];
            GetComponent<GameManager>().colors[3] = ShildColor_3[3];
            yield return new WaitForSeconds(0.5f);
            shieldObject[0].GetComponent<SpriteRenderer>().color = ShildColor_3[0];
            shieldObject[1].GetComponent<SpriteRenderer>().color = ShildColor_3[1];
            shieldObject[2].GetComponent<SpriteRenderer>().color = ShildColor_3[2];
            shieldObject[3].GetComponent<SpriteRenderer>().color = ShildColor_3[3];
            door.SetActive(false);
            PlayerPrefs.SetInt("ColorsSave", currentlevelSave);
            StopCoroutine("OnLevelUp");
        }

        // Level 20 uses slot 4, and the speed steps to 1.7. Starting from an empty save and
        // passing every milestone once, the counter holds 4 after this block, the same number as
        // the slot.
        if (GameManager.currentLevel == 20)
        {
            currentlevelSave += 1;
            door.SetActive(true);
            if (GameManager.enabeldSound)
            {
                sound.GetComponent<AudioSource>().PlayOneShot(levelUpSound, 1f);
            }
            yield return new WaitForSeconds(0.5f);
            switchObj.GetComponent<RotateSwitch>().speed = 1.7f;
            levelUp_Text.text = "LEVEL UP!";
            foreach (GameObject bg in backgrounds)
            {
                bg.GetComponent<SpriteRenderer>().color = BGColor_4;
            }
            GetComponent<GameManager>().enemyPrefab = enemies[4];
            GetComponent<GameManager>().colors[0] = ShildColor_4[0];
            GetComponent<GameManager>().colors[1] = ShildColor_4[1];
            GetComponent<GameManager>().colors[2] = ShildColor_4[2];
            GetComponent<GameManager>().colors[3] = ShildColor_4[3];
            yield return new WaitForSeconds(0.5f);
            shieldObject[0].GetComponent<SpriteRenderer>().color = ShildColor_4[0];
            shieldObject[1].GetComponent<SpriteRenderer>().color = ShildColor_4[1];
            shieldObject[2].GetComponent<SpriteRenderer>().color = ShildColor_4[2];
            shieldObject[3].GetComponent<SpriteRenderer>().color = ShildColor_4[3];
            door.SetActive(false);
            PlayerPrefs.SetInt("ColorsSave", currentlevelSave);
            StopCoroutine("OnLevelUp");
        }

        // Level 25 uses slot 5, speed still 1.7.
        if (GameManager.currentLevel == 25)
        {
            currentlevelSave += 1;
            door.SetActive(true);
            if (GameManager.enabeldSound)
            {
                sound.GetComponent<AudioSource>().PlayOneShot(levelUpSound, 1f);
            }
            yield return new WaitForSeconds(0.5f);
            switchObj.GetComponent<RotateSwitch>().speed = 1.7f;
            levelUp_Text.text = "LEVEL UP!";
            foreach (GameObject bg in backgrounds)
            {
                bg.GetComponent<SpriteRenderer>().color = BGColor_5;
            }
            GetComponent<GameManager>().enemyPrefab = enemies[5];
            GetComponent<GameManager>().colors[0] = ShildColor_5[0];
            GetComponent<GameManager>().colors[1] = ShildColor_5[1];
            GetComponent<GameManager>().colors[2] = ShildColor_5[2];
            GetComponent<GameManager>().colors[3] = ShildColor_5[3];
            yield return new WaitForSeconds(0.5f);
            shieldObject[0].GetComponent<SpriteRenderer>().color = ShildColor_5[0];
            shieldObject[1].GetComponent<SpriteRenderer>().color = ShildColor_5[1];
            shieldObject[2].GetComponent<SpriteRenderer>().color = ShildColor_5[2];
            shieldObject[3].GetComponent<SpriteRenderer>().color = ShildColor_5[3];
            door.SetActive(false);
            PlayerPrefs.SetInt("ColorsSave", currentlevelSave);
            StopCoroutine("OnLevelUp");
        }

        // Level 30 uses slot 6 and raises the speed to 1.8. Slot 6 is also the highest slot
        // LoadColors picks by an exact match on the counter.
        if (GameManager.currentLevel == 30)
        {
            currentlevelSave += 1;
            door.SetActive(true);
            if (GameManager.enabeldSound)
            {
                sound.GetComponent<AudioSource>().PlayOneShot(levelUpSound, 1f);
            }
            yield return new WaitForSeconds(0.5f);
            switchObj.GetComponent<RotateSwitch>().speed = 1.8f;
            levelUp_Text.text = "LEVEL UP!";
            foreach (GameObject bg in backgrounds)
            {
                bg.GetComponent<SpriteRenderer>().color = BGColor_6;
            }
            GetComponent<GameManager>().enemyPrefab = enemies[6];
            GetComponent<GameManager>().colors[0] = ShildColor_6[0];
            GetComponent<GameManager>().colors[1] = ShildColor_6[1];
            GetComponent<GameManager>().colors[2] = ShildColor_6[2];
            GetComponent<GameManager>().colors[3] = ShildColor_6[3];
            yield return new WaitForSeconds(0.5f);
            shieldObject[0].GetComponent<SpriteRenderer>().color = ShildColor_6[0];
            shieldObject[1].GetComponent<SpriteRenderer>().color = ShildColor_6[1];
            shieldObject[2].GetComponent<SpriteRenderer>().color = ShildColor_6[2];
            shieldObject[3].GetComponent<SpriteRenderer>().color = ShildColor_6[3];
            door.SetActive(false);
            PlayerPrefs.SetInt("ColorsSave", currentlevelSave);
            StopCoroutine("OnLevelUp");
        }

        // Level 35 uses slot 7 at 1.8. Slot 7 is where LoadColors switches to cumulative tests,
        // replaying every slot from 7 up to the saved count.
        if (GameManager.currentLevel == 35)
        {
            currentlevelSave += 1;
            door.SetActive(true);
            if (GameManager.enabeldSound)
            {
                sound.GetComponent<AudioSource>().PlayOneShot(levelUpSound, 1f);
            }
            yield return new WaitForSeconds(0.5f);
            switchObj.GetComponent<RotateSwitch>().speed = 1.8f;
            levelUp_Text.text = "LEVEL UP!";
            foreach (GameObject bg in backgrounds)
            {
                bg.GetComponent<SpriteRenderer>().color = BGColor_7;
            }
            GetComponent<GameManager>().enemyPrefab = enemies[7];
            GetComponent<GameManager>().colors[0] = ShildColor_7[0];
            GetComponent<GameManager>().colors[1] = ShildColor_7[1];
            GetComponent<GameManager>().colors[2] = ShildColor_7[2];
            GetComponent<GameManager>().colors[3] = ShildColor_7[3];
            yield return new WaitForSeconds(0.5f);
            shieldObject[0].GetComponent<SpriteRenderer>().color = ShildColor_7[0];
            shieldObject[1].GetComponent<SpriteRenderer>().color = ShildColor_7[1];
            shieldObject[2].GetComponent<SpriteRenderer>().color = ShildColor_7[2];
            shieldObject[3].GetComponent<SpriteRenderer>().color = ShildColor_7[3];
            door.SetActive(false);
            PlayerPrefs.SetInt("ColorsSave", currentlevelSave);
            StopCoroutine("OnLevelUp");
        }

        // Level 40 uses slot 8, and the speed reaches 1.9.
        if (GameManager.currentLevel == 40)
        {
            currentlevelSave += 1;
            door.SetActive(true);
            if (GameManager.enabeldSound)
            {
                sound.GetComponent<AudioSource>().PlayOneShot(levelUpSound, 1f);
            }
            yield return new WaitForSeconds(0.5f);
            switchObj.GetComponent<RotateSwitch>().speed = 1.9f;
            levelUp_Text.text = "LEVEL UP!";
            foreach (GameObject bg in backgrounds)
            {
                bg.GetComponent<SpriteRenderer>().color = BGColor_8;
            }
            GetComponent<GameManager>().enemyPrefab = enemies[8];
            GetComponent<GameManager>().colors[0] = ShildColor_8[0];
            GetComponent<GameManager>().colors[1] = ShildColor_8[1];
            GetComponent<GameManager>().colors[2] = ShildColor_8[2];
            GetComponent<GameManager>().colors[3] = ShildColor_8[3];
            yield return new WaitForSeconds(0.5f);
            shieldObject[0].GetComponent<SpriteRenderer>().color = ShildColor_8[0];
            shieldObject[1].GetComponent<SpriteRenderer>().color = ShildColor_8[1];
            shieldObject[2].GetComponent<SpriteRenderer>().color = ShildColor_8[2];
            shieldObject[3].GetComponent<SpriteRenderer>().color = ShildColor_8[3];
            door.SetActive(false);
            PlayerPrefs.SetInt("ColorsSave", currentlevelSave);
            StopCoroutine("OnLevelUp");
        }

        // Level 45 uses slot 9, still at 1.9, the second milestone in a row at that rate.
        if (GameManager.currentLevel == 45)
        {
            currentlevelSave += 1;
            door.SetActive(true);
            if (GameManager.enabeldSound)
            {
                sound.GetComponent<AudioSource>().PlayOneShot(levelUpSound, 1f);
            }
            yield return new WaitForSeconds(0.5f);
            switchObj.GetComponent<RotateSwitch>().speed = 1.9f;
            levelUp_Text.text = "LEVEL UP!";
            foreach (GameObject bg in backgrounds)
            {
                bg.GetComponent<SpriteRenderer>().color = BGColor_9;
            }
            GetComponent<GameManager>().enemyPrefab = enemies[9];
            GetComponent<GameManager>().colors[0] = ShildColor_9[0];
            GetComponent<GameManager>().colors[1] = ShildColor_9[1];
            GetComponent<GameManager>().colors[2] = ShildColor_9[2];
            GetComponent<GameManager>().colors[3] = ShildColor_9[3];
            yield return new WaitForSeconds(0.5f);
            shieldObject[0].GetComponent<SpriteRenderer>().color = ShildColor_9[0];
            shieldObject[1].GetComponent<SpriteRenderer>().color = ShildColor_9[1];
            shieldObject[2].GetComponent<SpriteRenderer>().color = ShildColor_9[2];
            shieldObject[3].GetComponent<SpriteRenderer>().color = ShildColor_9[3];
            door.SetActive(false);
            PlayerPrefs.SetInt("ColorsSave", currentlevelSave);
            StopCoroutine("OnLevelUp");
        }

        // Level 50 uses slot 10. The speed reaches 2, written as 2f.
        if (GameManager.currentLevel == 50)
        {
            currentlevelSave += 1;
            door.SetActive(true);
            if (GameManager.enabeldSound)
            {
                sound.GetComponent<AudioSource>().PlayOneShot(levelUpSound, 1f);
            }
            yield return new WaitForSeconds(0.5f);
            switchObj.GetComponent<RotateSwitch>().speed = 2f;
            levelUp_Text.text = "LEVEL UP!";
            foreach (GameObject bg in backgrounds)
            {
                bg.GetComponent<SpriteRenderer>().color = BGColor_10;
            }
            GetComponent<GameManager>().enemyPrefab = enemies[10];
            GetComponent<GameManager>().colors[0] = ShildColor_10[0];
            GetComponent<GameManager>().colors[1] = ShildColor_10[1];
            GetComponent<GameManager>().colors[2] = ShildColor_10[2];
            GetComponent<GameManager>().colors[3] = ShildColor_10[3];
            yield return new WaitForSeconds(0.5f);
            shieldObject[0].GetComponent<SpriteRenderer>().color = ShildColor_10[0];
            shieldObject[1].GetComponent<SpriteRenderer>().color = ShildColor_10[1];
            shieldObject[2].GetComponent<SpriteRenderer>().color = ShildColor_10[2];
            shieldObject[3].GetComponent<SpriteRenderer>().color = ShildColor_10[3];
            door.SetActive(false);
            PlayerPrefs.SetInt("ColorsSave", currentlevelSave);
            StopCoroutine("OnLevelUp");
        }

        // Level 55 uses slot 11 at speed 2.
        if (GameManager.currentLevel == 55)
        {
            currentlevelSave += 1;
            door.SetActive(true);
            if (GameManager.enabeldSound)
            {
                sound.GetComponent<AudioSource>().PlayOneShot(levelUpSound, 1f);
            }
            yield return new WaitForSeconds(0.5f);
            switchObj.GetComponent<RotateSwitch>().speed = 2f;
            levelUp_Text.text = "LEVEL UP!";
            foreach (GameObject bg in backgrounds)
            {
                bg.GetComponent<SpriteRenderer>().color = BGColor_11;
            }
            GetComponent<GameManager>().enemyPrefab = enemies[11];
            GetComponent<GameManager>().colors[0] = ShildColor_11[0];
            GetComponent<GameManager>().colors[1] = ShildColor_11[1];
            GetComponent<GameManager>().colors[2] = ShildColor_11[2];
            GetComponent<GameManager>().colors[3] = ShildColor_11[3];
            yield return new WaitForSeconds(0.5f);
            shieldObject[0].GetComponent<SpriteRenderer>().color = ShildColor_11[0];
            shieldObject[1].GetComponent<SpriteRenderer>().color = ShildColor_11[1];
            shieldObject[2].GetComponent<SpriteRenderer>().color = ShildColor_11[2];
            shieldObject[3].GetComponent<SpriteRenderer>().color = ShildColor_11[3];
            door.SetActive(false);
            PlayerPrefs.SetInt("ColorsSave", currentlevelSave);
            StopCoroutine("OnLevelUp");
        }

        // Level 60 uses slot 12 at speed 2, the third milestone in a row at that rate. enemies[12]
        // is used here even though the random picks LoadColors makes for gamemode 3 never draw
        // index 12.
        if (GameManager.currentLevel == 60)
        {
            currentlevelSave += 1;
            door.SetActive(true);
            if (GameManager.enabeldSound)
            {
                sound.GetComponent<AudioSource>().PlayOneShot(levelUpSound, 1f);
            }
            yield return new WaitForSeconds(0.5f);
            switchObj.GetComponent<RotateSwitch>().speed = 2f;
            levelUp_Text.text = "LEVEL UP!";
            foreach (GameObject bg in backgrounds)
            {
                bg.GetComponent<SpriteRenderer>().color = BGColor_12;
            }
            GetComponent<GameManager>().enemyPrefab = enemies[12];
            GetComponent<GameManager>().colors[0] = ShildColor_12[0];
            GetComponent<GameManager>().colors[1] = ShildColor_12[1];
            GetComponent<GameManager>().colors[2] = ShildColor_12[2];
            GetComponent<GameManager>().colors[3] = ShildColor_12[3];
            yield return new WaitForSeconds(0.5f);
            shieldObject[0].GetComponent<SpriteRenderer>().color = ShildColor_12[0];
            shieldObject[1].GetComponent<SpriteRenderer>().color = ShildColor_12[1];
            shieldObject[2].GetComponent<SpriteRenderer>().color = ShildColor_12[2];
            shieldObject[3].GetComponent<SpriteRenderer>().color = ShildColor_12[3];
            door.SetActive(false);
            PlayerPrefs.SetInt("ColorsSave", currentlevelSave);
            StopCoroutine("OnLevelUp");
        }

        // Level 65 uses slot 13, and the speed steps to 2.1.
        if (GameManager.currentLevel == 65)
        {
            currentlevelSave += 1;
            door.SetActive(true);
            if (GameManager.enabeldSound)
            {
                sound.GetComponent<AudioSource>().PlayOneShot(levelUpSound, 1f);
            }
            yield return new WaitForSeconds(0.5f);
            switchObj.GetComponent<RotateSwitch>().speed = 2.1f;
            levelUp_Text.text = "LEVEL UP!";
            foreach (GameObject bg in backgrounds)
            {
                bg.GetComponent<SpriteRenderer>().color = BGColor_13;
            }
            GetComponent<GameManager>().enemyPrefab = enemies[13];
            GetComponent<GameManager>().colors[0] = ShildColor_13[0];
            GetComponent<GameManager>().colors[1] = ShildColor_13[1];
            GetComponent<GameManager>().colors[2] = ShildColor_13[2];
            GetComponent<GameManager>().colors[3] = ShildColor_13[3];
            yield return new WaitForSeconds(0.5f);
            shieldObject[0].GetComponent<SpriteRenderer>().color = ShildColor_13[0];
            shieldObject[1].GetComponent<SpriteRenderer>().color = ShildColor_13[1];
            shieldObject[2].GetComponent<SpriteRenderer>().color = ShildColor_13[2];
            shieldObject[3].GetComponent<SpriteRenderer>().color = ShildColor_13[3];
            door.SetActive(false);
            PlayerPrefs.SetInt("ColorsSave", currentlevelSave);
            StopCoroutine("OnLevelUp");
        }

        // Level 70 uses slot 14, speed still 2.1.
        if (GameManager.currentLevel == 70)
        {
            currentlevelSave += 1;
            door.SetActive(true);
            if (GameManager.enabeldSound)
            {
                sound.GetComponent<AudioSource>().PlayOneShot(levelUpSound, 1f);
            }
            yield return new WaitForSeconds(0.5f);
            switchObj.GetComponent<RotateSwitch>().speed = 2.1f;
            levelUp_Text.text = "LEVEL UP!";
            foreach (GameObject bg in backgrounds)
            {
                bg.GetComponent<SpriteRenderer>().color = BGColor_14;
            }
            GetComponent<GameManager>().enemyPrefab = enemies[14];
            GetComponent<GameManager>().colors[0] = ShildColor_14[0];
            GetComponent<GameManager>().colors[1] = ShildColor_14[1];
            GetComponent<GameManager>().colors[2] = ShildColor_14[2];
            GetComponent<GameManager>().colors[3] = ShildColor_14[3];
            yield return new WaitForSeconds(0.5f);
            shieldObject[0].GetComponent<SpriteRenderer>().color = ShildColor_14[0];
            shieldObject[1].GetComponent<SpriteRenderer>().color = ShildColor_14[1];
            shieldObject[2].GetComponent<SpriteRenderer>().color = ShildColor_14[2];
            shieldObject[3].GetComponent<SpriteRenderer>().color = ShildColor_14[3];
            door.SetActive(false);
            PlayerPrefs.SetInt("ColorsSave", currentlevelSave);
            StopCoroutine("OnLevelUp");
        }

        // Level 75 uses slot 15, and the speed goes up to 2.2.
        if (GameManager.currentLevel == 75)
        {
            currentlevelSave += 1;
            door.SetActive(true);
            if (GameManager.enabeldSound)
            {
                sound.GetComponent<AudioSource>().PlayOneShot(levelUpSound, 1f);
            }
            yield return new WaitForSeconds(0.5f);
            switchObj.GetComponent<RotateSwitch>().speed = 2.2f;
            levelUp_Text.text = "LEVEL UP!";
            foreach (GameObject bg in backgrounds)
            {
                bg.GetComponent<SpriteRenderer>().color = BGColor_15;
            }
            GetComponent<GameManager>().enemyPrefab = enemies[15];
            GetComponent<GameManager>().colors[0] = ShildColor_15[0];
            GetComponent<GameManager>().colors[1] = ShildColor_15[1];
            GetComponent<GameManager>().colors[2] = ShildColor_15[2];
            GetComponent<GameManager>().colors[3] = ShildColor_15[3];
            yield return new WaitForSeconds(0.5f);
            shieldObject[0].GetComponent<SpriteRenderer>().color = ShildColor_15[0];
            shieldObject[1].GetComponent<SpriteRenderer>().color = ShildColor_15[1];
            shieldObject[2].GetComponent<SpriteRenderer>().color = ShildColor_15[2];
            shieldObject[3].GetComponent<SpriteRenderer>().color = ShildColor_15[3];
            door.SetActive(false);
            PlayerPrefs.SetInt("ColorsSave", currentlevelSave);
            StopCoroutine("OnLevelUp");
        }

        // Level 80 uses slot 16 at 2.2.
        if (GameManager.currentLevel == 80)
        {
            currentlevelSave += 1;
            door.SetActive(true);
            if (GameManager.enabeldSound)
            {
                sound.GetComponent<AudioSource>().PlayOneShot(levelUpSound, 1f);
            }
            yield return new WaitForSeconds(0.5f);
            switchObj.GetComponent<RotateSwitch>().speed = 2.2f;
            levelUp_Text.text = "LEVEL UP!";
            foreach (GameObject bg in backgrounds)
            {
                bg.GetComponent<SpriteRenderer>().color = BGColor_16;
            }
            GetComponent<GameManager>().enemyPrefab = enemies[16];
            GetComponent<GameManager>().colors[0] = ShildColor_16[0];
            GetComponent<GameManager>().colors[1] = ShildColor_16[1];
            GetComponent<GameManager>().colors[2] = ShildColor_16[2];
            GetComponent<GameManager>().colors[3] = ShildColor_16[3];
            yield return new WaitForSeconds(0.5f);
            shieldObject[0].GetComponent<SpriteRenderer>().color = ShildColor_16[0];
            shieldObject[1].GetComponent<SpriteRenderer>().color = ShildColor_16[1];
            shieldObject[2].GetComponent<SpriteRenderer>().color = ShildColor_16[2];
            shieldObject[3].GetComponent<SpriteRenderer>().color = ShildColor_16[3];
            door.SetActive(false);
            PlayerPrefs.SetInt("ColorsSave", currentlevelSave);
            StopCoroutine("OnLevelUp");
        }

        // Level 85 uses slot 17, and the speed rises to 2.3.
        if (GameManager.currentLevel == 85)
        {
            currentlevelSave += 1;
            door.SetActive(true);
            if (GameManager.enabeldSound)
            {
                sound.GetComponent<AudioSource>().PlayOneShot(levelUpSound, 1f);
            }
            yield return new WaitForSeconds(0.5f);
            switchObj.GetComponent<RotateSwitch>().speed = 2.3f;
            levelUp_Text.text = "LEVEL UP!";
            foreach (GameObject bg in backgrounds)
            {
                bg.GetComponent<SpriteRenderer>().color = BGColor_17;
            }
            GetComponent<GameManager>().enemyPrefab = enemies[17];
            GetComponent<GameManager>().colors[0] = ShildColor_17[0];
            GetComponent<GameManager>().colors[1] = ShildColor_17[1];
            GetComponent<GameManager>().colors[2] = ShildColor_17[2];
            GetComponent<GameManager>().colors[3] = ShildColor_17[3];
            yield return new WaitForSeconds(0.5f);
            shieldObject[0].GetComponent<SpriteRenderer>().color = ShildColor_17[0];
            shieldObject[1].GetComponent<SpriteRenderer>().color = ShildColor_17[1];
            shieldObject[2].GetComponent<SpriteRenderer>().color = ShildColor_17[2];
            shieldObject[3].GetComponent<SpriteRenderer>().color = ShildColor_17[3];
            door.SetActive(false);
            PlayerPrefs.SetInt("ColorsSave", currentlevelSave);
            StopCoroutine("OnLevelUp");
        }

        // Level 90 uses slot 18 at 2.3.
        if (GameManager.currentLevel == 90)
        {
            currentlevelSave += 1;
            door.SetActive(true);
            if (GameManager.enabeldSound)
            {
                sound.GetComponent<AudioSource>().PlayOneShot(levelUpSound, 1f);
            }
            yield return new WaitForSeconds(0.5f);
            switchObj.GetComponent<RotateSwitch>().speed = 2.3f;
            levelUp_Text.text = "LEVEL UP!";
            foreach (GameObject bg in backgrounds)
            {
                bg.GetComponent<SpriteRenderer>().color = BGColor_18;
            }
            GetComponent<GameManager>().enemyPrefab = enemies[18];
            GetComponent<GameManager>().colors[0] = ShildColor_18[0];
            GetComponent<GameManager>().colors[1] = ShildColor_18[1];
            GetComponent<GameManager>().colors[2] = ShildColor_18[2];
            GetComponent<GameManager>().colors[3] = ShildColor_18[3];
            yield return new WaitForSeconds(0.5f);
            shieldObject[0].GetComponent<SpriteRenderer>().color = ShildColor_18[0];
            shieldObject[1].GetComponent<SpriteRenderer>().color = ShildColor_18[1];
            shieldObject[2].GetComponent<SpriteRenderer>().color = ShildColor_18[2];
            shieldObject[3].GetComponent<SpriteRenderer>().color = ShildColor_18[3];
            door.SetActive(false);
            PlayerPrefs.SetInt("ColorsSave", currentlevelSave);
            StopCoroutine("OnLevelUp");
        }

        // Level 95 uses slot 19, and the speed reaches 2.4.
        if (GameManager.currentLevel == 95)
        {
            currentlevelSave += 1;
            door.SetActive(true);
            if (GameManager.enabeldSound)
            {
                sound.GetComponent<AudioSource>().PlayOneShot(levelUpSound, 1f);
            }
            yield return new WaitForSeconds(0.5f);
            switchObj.GetComponent<RotateSwitch>().speed = 2.4f;
            levelUp_Text.text = "LEVEL UP!";
            foreach (GameObject bg in backgrounds)
            {
                bg.GetComponent<SpriteRenderer>().color = BGColor_19;
            }
            GetComponent<GameManager>().enemyPrefab = enemies[19];
            GetComponent<GameManager>().colors[0] = ShildColor_19[0];
            GetComponent<GameManager>().colors[1] = ShildColor_19[1];
            GetComponent<GameManager>().colors[2] = ShildColor_19[2];
            GetComponent<GameManager>().colors[3] = ShildColor_19[3];
            yield return new WaitForSeconds(0.5f);
            shieldObject[0].GetComponent<SpriteRenderer>().color = ShildColor_19[0];
            shieldObject[1].GetComponent<SpriteRenderer>().color = ShildColor_19[1];
            shieldObject[2].GetComponent<SpriteRenderer>().color = ShildColor_19[2];
            shieldObject[3].GetComponent<SpriteRenderer>().color = ShildColor_19[3];
            door.SetActive(false);
            PlayerPrefs.SetInt("ColorsSave", currentlevelSave);
            StopCoroutine("OnLevelUp");
        }

        // Level 100 uses slot 20 at 2.4.
        if (GameManager.currentLevel == 100)
        {
            currentlevelSave += 1;
            door.SetActive(true);
            if (GameManager.enabeldSound)
            {
                sound.GetComponent<AudioSource>().PlayOneShot(levelUpSound, 1f);
            }
            yield return new WaitForSeconds(0.5f);
            switchObj.GetComponent<RotateSwitch>().speed = 2.4f;
            levelUp_Text.text = "LEVEL UP!";
            foreach (GameObject bg in backgrounds)
            {
                bg.GetComponent<SpriteRenderer>().color = BGColor_20;
            }
            GetComponent<GameManager>().enemyPrefab = enemies[20];
            GetComponent<GameManager>().colors[0] = ShildColor_20[0];
            GetComponent<GameManager>().colors[1] = ShildColor_20[1];
            GetComponent<GameManager>().colors[2] = ShildColor_20[2];
            GetComponent<GameManager>().colors[3] = ShildColor_20[3];
            yield return new WaitForSeconds(0.5f);
            shieldObject[0].GetComponent<SpriteRenderer>().color = ShildColor_20[0];
            shieldObject[1].GetComponent<SpriteRenderer>().color = ShildColor_20[1];
            shieldObject[2].GetComponent<SpriteRenderer>().color = ShildColor_20[2];
            shieldObject[3].GetComponent<SpriteRenderer>().color = ShildColor_20[3];
            door.SetActive(false);
            PlayerPrefs.SetInt("ColorsSave", currentlevelSave);
            StopCoroutine("OnLevelUp");
        }

        // Level 105 uses slot 21 at 2.4, the third milestone at that rate.
        if (GameManager.currentLevel == 105)
        {
            currentlevelSave += 1;
            door.SetActive(true);
            if (GameManager.enabeldSound)
            {
                sound.GetComponent<AudioSource>().PlayOneShot(levelUpSound, 1f);
            }
            yield return new WaitForSeconds(0.5f);
            switchObj.GetComponent<RotateSwitch>().speed = 2.4f;
            levelUp_Text.text = "LEVEL UP!";
            foreach (GameObject bg in backgrounds)
            {
                bg.GetComponent<SpriteRenderer>().color = BGColor_21;
            }
            GetComponent<GameManager>().enemyPrefab = enemies[21];
            GetComponent<GameManager>().colors[0] = ShildColor_21[0];
            GetComponent<GameManager>().colors[1] = ShildColor_21[1];
            GetComponent<GameManager>().colors[2] = ShildColor_21[2];
            GetComponent<GameManager>().colors[3] = ShildColor_21[3];
            yield return new WaitForSeconds(0.5f);
            shieldObject[0].GetComponent<SpriteRenderer>().color = ShildColor_21[0];
            shieldObject[1].GetComponent<SpriteRenderer>().color = ShildColor_21[1];
            shieldObject[2].GetComponent<SpriteRenderer>().color = ShildColor_21[2];
            shieldObject[3].GetComponent<SpriteRenderer>().color = ShildColor_21[3];
            door.SetActive(false);
            PlayerPrefs.SetInt("ColorsSave", currentlevelSave);
            StopCoroutine("OnLevelUp");
        }

        // Level 110 uses slot 22, and the speed becomes 2.5. That value then holds for nineteen
        // milestones, through level 200 (slot 40), which change only colours and enemy prefab.
        if (GameManager.currentLevel == 110)
        {
            currentlevelSave += 1;
            door.SetActive(true);
            if (GameManager.enabeldSound)
            {
                sound.GetComponent<AudioSource>().PlayOneShot(levelUpSound, 1f);
            }
            yield return new WaitForSeconds(0.5f);
            switchObj.GetComponent<RotateSwitch>().speed = 2.5f;
            levelUp_Text.text = "LEVEL UP!";
            foreach (GameObject bg in backgrounds)
            {
                bg.GetComponent<SpriteRenderer>().color = BGColor_22;
            }
            GetComponent<GameManager>().enemyPrefab = enemies[22];
            GetComponent<GameManager>().colors[0] = ShildColor_22[0];
            GetComponent<GameManager>().colors[1] = ShildColor_22[1];
            GetComponent<GameManager>().colors[2] = ShildColor_22[2];
            GetComponent<GameManager>().colors[3] = ShildColor_22[3];
            yield return new WaitForSeconds(0.5f);
            shieldObject[0].GetComponent<SpriteRenderer>().color = ShildColor_22[0];
            shieldObject[1].GetComponent<SpriteRenderer>().color = ShildColor_22[1];
            shieldObject[2].GetComponent<SpriteRenderer>().color = ShildColor_22[2];
            shieldObject[3].GetComponent<SpriteRenderer>().color = ShildColor_22[3];
            door.SetActive(false);
            PlayerPrefs.SetInt("ColorsSave", currentlevelSave);
            StopCoroutine("OnLevelUp");
        }

        // Level 115 uses slot 23 at 2.5.
        if (GameManager.currentLevel == 115)
        {
            currentlevelSave += 1;
            door.SetActive(true);
            if (GameManager.enabeldSound)
            {
                sound.GetComponent<AudioSource>().PlayOneShot(levelUpSound, 1f);
            }
            yield return new WaitForSeconds(0.5f);
            switchObj.GetComponent<RotateSwitch>().speed = 2.5f;
            levelUp_Text.text = "LEVEL UP!";
            foreach (GameObject bg in backgrounds)
            {
                bg.GetComponent<SpriteRenderer>().color = BGColor_23;
            }
            GetComponent<GameManager>().enemyPrefab = enemies[23];
            GetComponent<GameManager>().colors[0] = ShildColor_23[0];
            GetComponent<GameManager>().colors[1] = ShildColor_23[1];
            GetComponent<GameManager>().colors[2] = ShildColor_23[2];
            GetComponent<GameManager>().colors[3] = ShildColor_23[3];
            yield return new WaitForSeconds(0.5f);
            shieldObject[0].GetComponent<SpriteRenderer>().color = ShildColor_23[0];
            shieldObject[1].GetComponent<SpriteRenderer>().color = ShildColor_23[1];
            shieldObject[2].GetComponent<SpriteRenderer>().color = ShildColor_23[2];
            shieldObject[3].GetComponent<SpriteRenderer>().color = ShildColor_23[3];
            door.SetActive(false);
            PlayerPrefs.SetInt("ColorsSave", currentlevelSave);
            StopCoroutine("OnLevelUp");
        }

        // Level 120 uses slot 24 at 2.5.
        if (GameManager.currentLevel == 120)
        {
            currentlevelSave += 1;
            door.SetActive(true);
            if (GameManager.enabeldSound)
            {
                sound.GetComponent<AudioSource>().PlayOneShot(levelUpSound, 1f);
            }
            yield return new WaitForSeconds(0.5f);
            switchObj.GetComponent<RotateSwitch>().speed = 2.5f;
            levelUp_Text.text = "LEVEL UP!";
            foreach (GameObject bg in backgrounds)
            {
                bg.GetComponent<SpriteRenderer>().color = BGColor_24;
            }
            GetComponent<GameManager>().enemyPrefab = enemies[24];
            GetComponent<GameManager>().colors[0] = ShildColor_24[0];
            GetComponent<GameManager>().colors[1] = ShildColor_24[1];
            GetComponent<GameManager>().colors[2] = ShildColor_24[2];
            GetComponent<GameManager>().colors[3] = ShildColor_24[3];
            yield return new WaitForSeconds(0.5f);
            shieldObject[0].GetComponent<SpriteRenderer>().color = ShildColor_24[0];
            shieldObject[1].GetComponent<SpriteRenderer>().color = ShildColor_24[1];
            shieldObject[2].GetComponent<SpriteRenderer>().color = ShildColor_24[2];
            shieldObject[3].GetComponent<SpriteRenderer>().color = ShildColor_24[3];
            door.SetActive(false);
            PlayerPrefs.SetInt("ColorsSave", currentlevelSave);
            StopCoroutine("OnLevelUp");
        }

        // Level 125 uses slot 25 at 2.5. Like index 12, enemies[25] lies outside every random
        // range in LoadColors, so milestones are the only way it is used here.
        if (GameManager.currentLevel == 125)
        {
            currentlevelSave += 1;
            door.SetActive(true);
            if (GameManager.enabeldSound)
            {
                sound.GetComponent<AudioSource>().PlayOneShot(levelUpSound, 1f);
            }
            yield return new WaitForSeconds(0.5f);
            switchObj.GetComponent<RotateSwitch>().speed = 2.5f;
            levelUp_Text.text = "LEVEL UP!";
            foreach (GameObject bg in backgrounds)
            {
                bg.GetComponent<SpriteRenderer>().color = BGColor_25;
            }
            GetComponent<GameManager>().enemyPrefab = enemies[25];
            GetComponent<GameManager>().colors[0] = ShildColor_25[0];
            GetComponent<GameManager>().colors[1] = ShildColor_25[1];
            GetComponent<GameManager>().colors[2] = ShildColor_25[2];
            GetComponent<GameManager>().colors[3] = ShildColor_25[3];
            yield return new WaitForSeconds(0.5f);
            shieldObject[0].GetComponent<SpriteRenderer>().color = ShildColor_25[0];
            shieldObject[1].GetComponent<SpriteRenderer>().color = ShildColor_25[1];
            shieldObject[2].GetComponent<SpriteRenderer>().color = ShildColor_25[2];
            shieldObject[3].GetComponent<SpriteRenderer>().color = ShildColor_25[3];
            door.SetActive(false);
            PlayerPrefs.SetInt("ColorsSave", currentlevelSave);
            StopCoroutine("OnLevelUp");
        }

        // Level 130 uses slot 26 at 2.5. Slot 26 is also the lowest index the third random
        // gamemode 3 pick can draw.
        if (GameManager.currentLevel == 130)
        {
            currentlevelSave += 1;
            door.SetActive(true);
            if (GameManager.enabeldSound)
            {
                sound.GetComponent<AudioSource>().PlayOneShot(levelUpSound, 1f);
            }
            yield return new WaitForSeconds(0.5f);
            switchObj.GetComponent<RotateSwitch>().speed = 2.5f;
            levelUp_Text.text = "LEVEL UP!";
            foreach (GameObject bg in backgrounds)
            {
                bg.GetComponent<SpriteRenderer>().color = BGColor_26;
            }
            GetComponent<GameManager>().enemyPrefab = enemies[26];
            GetComponent<GameManager>().colors[0] = ShildColor_26[0];
            GetComponent<GameManager>().colors[1] = ShildColor_26[1];
            GetComponent<GameManager>().colors[2] = ShildColor_26[2];
            GetComponent<GameManager>().colors[3] = ShildColor_26[3];
            yield return new WaitForSeconds(0.5f);
            shieldObject[0].GetComponent<SpriteRenderer>().color = ShildColor_26[0];
            shieldObject[1].GetComponent<SpriteRenderer>().color = ShildColor_26[1];
            shieldObject[2].GetComponent<SpriteRenderer>().color = ShildColor_26[2];
            shieldObject[3].GetComponent<SpriteRenderer>().color = ShildColor_26[3];
            door.SetActive(false);
            PlayerPrefs.SetInt("ColorsSave", currentlevelSave);
            StopCoroutine("OnLevelUp");
        }

        // Level 135 uses slot 27 at 2.5.
        if (GameManager.currentLevel == 135)
        {
            currentlevelSave += 1;
            door.SetActive(true);
            if (GameManager.enabeldSound)
            {
                sound.GetComponent<AudioSource>().PlayOneShot(levelUpSound, 1f);
            }
            yield return new WaitForSeconds(0.5f);
            switchObj.GetComponent<RotateSwitch>().speed = 2.5f;
            levelUp_Text.text = "LEVEL UP!";
            foreach (GameObject bg in backgrounds)
            {
                bg.GetComponent<SpriteRenderer>().color = BGColor_27;
            }
            GetComponent<GameManager>().enemyPrefab = enemies[27];
            GetComponent<GameManager>().colors[0] = ShildColor_27[0];
            GetComponent<GameManager>().colors[1] = ShildColor_27[1];
            GetComponent<GameManager>().colors[2] = ShildColor_27[2];
            GetComponent<GameManager>().colors[3] = ShildColor_27[3];
            yield return new WaitForSeconds(0.5f);
            shieldObject[0].GetComponent<SpriteRenderer>().color = ShildColor_27[0];
            shieldObject[1].GetComponent<SpriteRenderer>().color = ShildColor_27[1];
            shieldObject[2].GetComponent<SpriteRenderer>().color = ShildColor_27[2];
            shieldObject[3].GetComponent<SpriteRenderer>().color = ShildColor_27[3];
            door.SetActive(false);
            PlayerPrefs.SetInt("ColorsSave", currentlevelSave);
            StopCoroutine("OnLevelUp");
        }

        // Level 140 uses slot 28 at 2.5.
        if (GameManager.currentLevel == 140)
        {
            currentlevelSave += 1;
            door.SetActive(true);
            if (GameManager.enabeldSound)
            {
                sound.GetComponent<AudioSource>().PlayOneShot(levelUpSound, 1f);
            }
            yield return new WaitForSeconds(0.5f);
            switchObj.GetComponent<RotateSwitch>().speed = 2.5f;
            levelUp_Text.text = "LEVEL UP!";
            foreach (GameObject bg in backgrounds)
            {
                bg.GetComponent<SpriteRenderer>().color = BGColor_28;
            }
            GetComponent<GameManager>().enemyPrefab = enemies[28];
            GetComponent<GameManager>().colors[0] = ShildColor_28[0];
            GetComponent<GameManager>().colors[1] = ShildColor_28[1];
            GetComponent<GameManager>().colors[2] = ShildColor_28[2];
            GetComponent<GameManager>().colors[3] = ShildColor_28[3];
            yield return new WaitForSeconds(0.5f);
            shieldObject[0].GetComponent<SpriteRenderer>().color = ShildColor_28[0];
            shieldObject[1].GetComponent<SpriteRenderer>().color = ShildColor_28[1];
            shieldObject[2].GetComponent<SpriteRenderer>().color = ShildColor_28[2];
            shieldObject[3].GetComponent<SpriteRenderer>().color = ShildColor_28[3];
            door.SetActive(false);
            PlayerPrefs.SetInt("ColorsSave", currentlevelSave);
            StopCoroutine("OnLevelUp");
        }

        // Level 145 uses slot 29 at 2.5.
        if (GameManager.currentLevel == 145)
        {
            currentlevelSave += 1;
            door.SetActive(true);
            if (GameManager.enabeldSound)
            {
                sound.GetComponent<AudioSource>().PlayOneShot(levelUpSound, 1f);
            }
            yield return new WaitForSeconds(0.5f);
            switchObj.GetComponent<RotateSwitch>().speed = 2.5f;
            levelUp_Text.text = "LEVEL UP!";
            foreach (GameObject bg in backgrounds)
            {
                bg.GetComponent<SpriteRenderer>().color = BGColor_29;
            }
            GetComponent<GameManager>().enemyPrefab = enemies[29];
            GetComponent<GameManager>().colors[0] = ShildColor_29[0];
            GetComponent<GameManager>().colors[1] = ShildColor_29[1];
            GetComponent<GameManager>().colors[2] = ShildColor_29[2];
            GetComponent<GameManager>().colors[3] = ShildColor_29[3];
            yield return new WaitForSeconds(0.5f);
            shieldObject[0].GetComponent<SpriteRenderer>().color = ShildColor_29[0];
            shieldObject[1].GetComponent<SpriteRenderer>().color = ShildColor_29[1];
            shieldObject[2].GetComponent<SpriteRenderer>().color = ShildColor_29[2];
            shieldObject[3].GetComponent<SpriteRenderer>().color = ShildColor_29[3];
            door.SetActive(false);
            PlayerPrefs.SetInt("ColorsSave", currentlevelSave);
            StopCoroutine("OnLevelUp");
        }

        // Level 150 uses slot 30 at 2.5. A counter of 30 in LoadColors replays slots 7 to 30,
        // twenty-four calls, to arrive at this same stage.
        if (GameManager.currentLevel == 150)
        {
            currentlevelSave += 1;
            door.SetActive(true);
            if (GameManager.enabeldSound)
            {
                sound.GetComponent<AudioSource>().PlayOneShot(levelUpSound, 1f);
            }
            yield return new WaitForSeconds(0.5f);
            switchObj.GetComponent<RotateSwitch>().speed = 2.5f;
            levelUp_Text.text = "LEVEL UP!";
            foreach (GameObject bg in backgrounds)
            {
                bg.GetComponent<SpriteRenderer>().color = BGColor_30;
            }
            GetComponent<GameManager>().enemyPrefab = enemies[30];
            GetComponent<GameManager>().colors[0] = ShildColor_30[0];
            GetComponent<GameManager>().colors[1] = ShildColor_30[1];
            GetComponent<GameManager>().colors[2] = ShildColor_30[2];
            GetComponent<GameManager>().colors[3] = ShildColor_30[3];
            yield return new WaitForSeconds(0.5f);
            shieldObject[0].GetComponent<SpriteRenderer>().color = ShildColor_30[0];
            shieldObject[1].GetComponent<SpriteRenderer>().color = ShildColor_30[1];
            shieldObject[2].GetComponent<SpriteRenderer>().color = ShildColor_30[2];
            shieldObject[3].GetComponent<SpriteRenderer>().color = ShildColor_30[3];
            door.SetActive(false);
            PlayerPrefs.SetInt("ColorsSave", currentlevelSave);
            StopCoroutine("OnLevelUp");
        }

        // Level 155 uses slot 31 at 2.5.
        if (GameManager.currentLevel == 155)
        {
            currentlevelSave += 1;
            door.SetActive(true);
            if (GameManager.enabeldSound)
            {
                sound.GetComponent<AudioSource>().PlayOneShot(levelUpSound, 1f);
            }
            yield return new WaitForSeconds(0.5f);
            switchObj.GetComponent<RotateSwitch>().speed = 2.5f;
            levelUp_Text.text = "LEVEL UP!";
            foreach (GameObject bg in backgrounds)
            {
                bg.GetComponent<SpriteRenderer>().color = BGColor_31;
            }
            GetComponent<GameManager>().enemyPrefab = enemies[31];
            GetComponent<GameManager>().colors[0] = ShildColor_31[0];
            GetComponent<GameManager>().colors[1] = ShildColor_31[1];
            GetComponent<GameManager>().colors[2] = ShildColor_31[2];
            GetComponent<GameManager>().colors[3] = ShildColor_31[3];
            yield return new WaitForSeconds(0.5f);
            shieldObject[0].GetComponent<SpriteRenderer>().color = ShildColor_31[0];
            shieldObject[1].GetComponent<SpriteRenderer>().color = ShildColor_31[1];
            shieldObject[2].GetComponent<SpriteRenderer>().color = ShildColor_31[2];
            shieldObject[3].GetComponent<SpriteRenderer>().color = ShildColor_31[3];
            door.SetActive(false);
            PlayerPrefs.SetInt("ColorsSave", currentlevelSave);
            StopCoroutine("OnLevelUp");
        }

        // Level 160 uses slot 32 at 2.5.
        if (GameManager.currentLevel == 160)
        {
            currentlevelSave += 1;
            door.SetActive(true);
            if (GameManager.enabeldSound)
            {
                sound.GetComponent<AudioSource>().PlayOneShot(levelUpSound, 1f);
            }
            yield return new WaitForSeconds(0.5f);
            switchObj.GetComponent<RotateSwitch>().speed = 2.5f;
            levelUp_Text.text = "LEVEL UP!";
            foreach (GameObject bg in backgrounds)
            {
                bg.GetComponent<SpriteRenderer>().color = BGColor_32;
            }
            GetComponent<GameManager>().enemyPrefab = enemies[32];
            GetComponent<GameManager>().colors[0] = ShildColor_32[0];
            GetComponent<GameManager>().colors[1] = ShildColor_32[1];
            GetComponent<GameManager>().colors[2] = ShildColor_32[2];
            GetComponent<GameManager>().colors[3] = ShildColor_32[3];
            yield return new WaitForSeconds(0.5f);
            shieldObject[0].GetComponent<SpriteRenderer>().color = ShildColor_32[0];
            shieldObject[1].GetComponent<SpriteRenderer>().color = ShildColor_32[1];
            shieldObject[2].GetComponent<SpriteRenderer>().color = ShildColor_32[2];
            shieldObject[3].GetComponent<SpriteRenderer>().color = ShildColor_32[3];
            door.SetActive(false);
            PlayerPrefs.SetInt("ColorsSave", currentlevelSave);
            StopCoroutine("OnLevelUp");
        }

        // Level 165 uses slot 33 at 2.5.
        if (GameManager.currentLevel == 165)
        {
            currentlevelSave += 1;
            door.SetActive(true);
            if (GameManager.enabeldSound)
            {
                sound.GetComponent<AudioSource>().PlayOneShot(levelUpSound, 1f);
            }
            yield return new WaitForSeconds(0.5f);
            switchObj.GetComponent<RotateSwitch>().speed = 2.5f;
            levelUp_Text.text = "LEVEL UP!";
            foreach (GameObject bg in backgrounds)
            {
                bg.GetComponent<SpriteRenderer>().color = BGColor_33;
            }
            GetComponent<GameManager>().enemyPrefab = enemies[33];
            GetComponent<GameManager>().colors[0] = ShildColor_33[0];
            GetComponent<GameManager>().colors[1] = ShildColor_33[1];
            GetComponent<GameManager>().colors[2] = ShildColor_33[2];
            GetComponent<GameManager>().colors[3] = ShildColor_33[3];
            yield return new WaitForSeconds(0.5f);
            shieldObject[0].GetComponent<SpriteRenderer>().color = ShildColor_33[0];
            shieldObject[1].GetComponent<SpriteRenderer>().color = ShildColor_33[1];
            shieldObject[2].GetComponent<SpriteRenderer>().color = ShildColor_33[2];
            shieldObject[3].GetComponent<SpriteRenderer>().color = ShildColor_33[3];
            door.SetActive(false);
            PlayerPrefs.SetInt("ColorsSave", currentlevelSave);
            StopCoroutine("OnLevelUp");
        }

        // Level 170 uses slot 34 at 2.5.
        if (GameManager.currentLevel == 170)
        {
            currentlevelSave += 1;
            door.SetActive(true);
            if (GameManager.enabeldSound)
            {
                sound.GetComponent<AudioSource>().PlayOneShot(levelUpSound, 1f);
            }
            yield return new WaitForSeconds(0.5f);
            switchObj.GetComponent<RotateSwitch>().speed = 2.5f;
            levelUp_Text.text = "LEVEL UP!";
            foreach (GameObject bg in backgrounds)
            {
                bg.GetComponent<SpriteRenderer>().color = BGColor_34;
            }
            GetComponent<GameManager>().enemyPrefab = enemies[34];
            GetComponent<GameManager>().colors[0] = ShildColor_34[0];
            GetComponent<GameManager>().colors[1] = ShildColor_34[1];
            GetComponent<GameManager>().colors[2] = ShildColor_34[2];
            GetComponent<GameManager>().colors[3] = ShildColor_34[3];
            yield return new WaitForSeconds(0.5f);
            shieldObject[0].GetComponent<SpriteRenderer>().color = ShildColor_34[0];
            shieldObject[1].GetComponent<SpriteRenderer>().color = ShildColor_34[1];
            shieldObject[2].GetComponent<SpriteRenderer>().color = ShildColor_34[2];
            shieldObject[3].GetComponent<SpriteRenderer>().color = ShildColor_34[3];
            door.SetActive(false);
            PlayerPrefs.SetInt("ColorsSave", currentlevelSave);
            StopCoroutine("OnLevelUp");
        }

        // Level 175 uses slot 35 at 2.5.
        if (GameManager.currentLevel == 175)
        {
            currentlevelSave += 1;
            door.SetActive(true);
            if (GameManager.enabeldSound)
            {
                sound.GetComponent<AudioSource>().PlayOneShot(levelUpSound, 1f);
            }
            yield return new WaitForSeconds(0.5f);
            switchObj.GetComponent<RotateSwitch>().speed = 2.5f;
            levelUp_Text.text = "LEVEL UP!";
            foreach (GameObject bg in backgrounds)
            {
                bg.GetComponent<SpriteRenderer>().color = BGColor_35;
            }
            GetComponent<GameManager>().enemyPrefab = enemies[35];
            GetComponent<GameManager>().colors[0] = ShildColor_35[0];
            GetComponent<GameManager>().colors[1] = ShildColor_35[1];
            GetComponent<GameManager>().colors[2] = ShildColor_35[2];
            GetComponent<GameManager>().colors[3] = ShildColor_35[3];
            yield return new WaitForSeconds(0.5f);
            shieldObject[0].GetComponent<SpriteRenderer>().color = ShildColor_35[0];
            shieldObject[1].GetComponent<SpriteRenderer>().color = ShildColor_35[1];
            shieldObject[2].GetComponent<SpriteRenderer>().color = ShildColor_35[2];
            shieldObject[3].GetComponent<SpriteRenderer>().color = ShildColor_35[3];
            door.SetActive(false);
            PlayerPrefs.SetInt("ColorsSave", currentlevelSave);
            StopCoroutine("OnLevelUp");
        }

        // Level 180 uses slot 36 at 2.5.
        if (GameManager.currentLevel == 180)
        {
            currentlevelSave += 1;
            door.SetActive(true);
            if (GameManager.enabeldSound)
            {
                sound.GetComponent<AudioSource>().PlayOneShot(levelUpSound, 1f);
            }
            yield return new WaitForSeconds(0.5f);
            switchObj.GetComponent<RotateSwitch>().speed = 2.5f;
            levelUp_Text.text = "LEVEL UP!";
            foreach (GameObject bg in backgrounds)
            {
                bg.GetComponent<SpriteRenderer>().color = BGColor_36;
            }
            GetComponent<GameManager>().enemyPrefab = enemies[36];
            GetComponent<GameManager>().colors[0] = ShildColor_36[0];
            GetComponent<GameManager>().colors[1] = ShildColor_36[1];
            GetComponent<GameManager>().colors[2] = ShildColor_36[2];
            GetComponent<GameManager>().colors[3] = ShildColor_36[3];
            yield return new WaitForSeconds(0.5f);
            shieldObject[0].GetComponent<SpriteRenderer>().color = ShildColor_36[0];
            shieldObject[1].GetComponent<SpriteRenderer>().color = ShildColor_36[1];
            shieldObject[2].GetComponent<SpriteRenderer>().color = ShildColor_36[2];
            shieldObject[3].GetComponent<SpriteRenderer>().color = ShildColor_36[3];
            door.SetActive(false);
            PlayerPrefs.SetInt("ColorsSave", currentlevelSave);
            StopCoroutine("OnLevelUp");
        }

        // Level 185 uses slot 37 at 2.5. Index 37 is the highest the third random gamemode 3 pick
        // can draw.
        if (GameManager.currentLevel == 185)
        {
            currentlevelSave += 1;
            door.SetActive(true);
            if (GameManager.enabeldSound)
            {
                sound.GetComponent<AudioSource>().PlayOneShot(levelUpSound, 1f);
            }
            yield return new WaitForSeconds(0.5f);
            switchObj.GetComponent<RotateSwitch>().speed = 2.5f;
            levelUp_Text.text = "LEVEL UP!";
            foreach (GameObject bg in backgrounds)
            {
                bg.GetComponent<SpriteRenderer>().color = BGColor_37;
            }
            GetComponent<GameManager>().enemyPrefab = enemies[37];
            GetComponent<GameManager>().colors[0] = ShildColor_37[0];
            GetComponent<GameManager>().colors[1] = ShildColor_37[1];
            GetComponent<GameManager>().colors[2] = ShildColor_37[2];
            GetComponent<GameManager>().colors[3] = ShildColor_37[3];
            yield return new WaitForSeconds(0.5f);
            shieldObject[0].GetComponent<SpriteRenderer>().color = ShildColor_37[0];
            shieldObject[1].GetComponent<SpriteRenderer>().color = ShildColor_37[1];
            shieldObject[2].GetComponent<SpriteRenderer>().color = ShildColor_37[2];
            shieldObject[3].GetComponent<SpriteRenderer>().color = ShildColor_37[3];
            door.SetActive(false);
            PlayerPrefs.SetInt("ColorsSave", currentlevelSave);
            StopCoroutine("OnLevelUp");
        }

        // Level 190 uses slot 38 at 2.5. Index 38 can only come from the fourth random pick, whose
        // range starts there.
        if (GameManager.currentLevel == 190)
        {
            currentlevelSave += 1;
            door.SetActive(true);
            if (GameManager.enabeldSound)
            {
                sound.GetComponent<AudioSource>().PlayOneShot(levelUpSound, 1f);
            }
            yield return new WaitForSeconds(0.5f);
            switchObj.GetComponent<RotateSwitch>().speed = 2.5f;
            levelUp_Text.text = "LEVEL UP!";
            foreach (GameObject bg in backgrounds)
            {
                bg.GetComponent<SpriteRenderer>().color = BGColor_38;
            }
            GetComponent<GameManager>().enemyPrefab = enemies[38];
            GetComponent<GameManager>().colors[0] = ShildColor_38[0];
            GetComponent<GameManager>().colors[1] = ShildColor_38[1];
            GetComponent<GameManager>().colors[2] = ShildColor_38[2];
            GetComponent<GameManager>().colors[3] = ShildColor_38[3];
            yield return new WaitForSeconds(0.5f);
            shieldObject[0].GetComponent<SpriteRenderer>().color = ShildColor_38[0];
            shieldObject[1].GetComponent<SpriteRenderer>().color = ShildColor_38[1];
            shieldObject[2].GetComponent<SpriteRenderer>().color = ShildColor_38[2];
            shieldObject[3].GetComponent<SpriteRenderer>().color = ShildColor_38[3];
            door.SetActive(false);
            PlayerPrefs.SetInt("ColorsSave", currentlevelSave);
            StopCoroutine("OnLevelUp");
        }

        // Level 195 uses slot 39 at 2.5.
        if (GameManager.currentLevel == 195)
        {
            currentlevelSave += 1;
            door.SetActive(true);
            if (GameManager.enabeldSound)
            {
                sound.GetComponent<AudioSource>().PlayOneShot(levelUpSound, 1f);
            }
            yield return new WaitForSeconds(0.5f);
            switchObj.GetComponent<RotateSwitch>().speed = 2.5f;
            levelUp_Text.text = "LEVEL UP!";
            foreach (GameObject bg in backgrounds)
            {
                bg.GetComponent<SpriteRenderer>().color = BGColor_39;
            }
            GetComponent<GameManager>().enemyPrefab = enemies[39];
            GetComponent<GameManager>().colors[0] = ShildColor_39[0];
            GetComponent<GameManager>().colors[1] = ShildColor_39[1];
            GetComponent<GameManager>().colors[2] = ShildColor_39[2];
            GetComponent<GameManager>().colors[3] = ShildColor_39[3];
            yield return new WaitForSeconds(0.5f);
            shieldObject[0].GetComponent<SpriteRenderer>().color = ShildColor_39[0];
            shieldObject[1].GetComponent<SpriteRenderer>().color = ShildColor_39[1];
            shieldObject[2].GetComponent<SpriteRenderer>().color = ShildColor_39[2];
            shieldObject[3].GetComponent<SpriteRenderer>().color = ShildColor_39[3];
            door.SetActive(false);
            PlayerPrefs.SetInt("ColorsSave", currentlevelSave);
            StopCoroutine("OnLevelUp");
        }

        // Level 200 uses slot 40, the last milestone at 2.5.
        if (GameManager.currentLevel == 200)
        {
            currentlevelSave += 1;
            door.SetActive(true);
            if (GameManager.enabeldSound)
            {
                sound.GetComponent<AudioSource>().PlayOneShot(levelUpSound, 1f);
            }
            yield return new WaitForSeconds(0.5f);
            switchObj.GetComponent<RotateSwitch>().speed = 2.5f;
            levelUp_Text.text = "LEVEL UP!";
            foreach (GameObject bg in backgrounds)
            {
                bg.GetComponent<SpriteRenderer>().color = BGColor_40;
            }
            GetComponent<GameManager>().enemyPrefab = enemies[40];
            GetComponent<GameManager>().colors[0] = ShildColor_40[0];
            GetComponent<GameManager>().colors[1] = ShildColor_40[1];
            GetComponent<GameManager>().colors[2] = ShildColor_40[2];
            GetComponent<GameManager>().colors[3] = ShildColor_40[3];
            yield return new WaitForSeconds(0.5f);
            shieldObject[0].GetComponent<SpriteRenderer>().color = ShildColor_40[0];
            shieldObject[1].GetComponent<SpriteRenderer>().color = ShildColor_40[1];
            shieldObject[2].GetComponent<SpriteRenderer>().color = ShildColor_40[2];
            shieldObject[3].GetComponent<SpriteRenderer>().color = ShildColor_40[3];
            door.SetActive(false);
            PlayerPrefs.SetInt("ColorsSave", currentlevelSave);
            StopCoroutine("OnLevelUp");
        }

        // Level 205 uses slot 41, and the speed steps to 2.6.
        if (GameManager.currentLevel == 205)
        {
            currentlevelSave += 1;
            door.SetActive(true);
            if (GameManager.enabeldSound)
            {
                sound.GetComponent<AudioSource>().PlayOneShot(levelUpSound, 1f);
            }
            yield return new WaitForSeconds(0.5f);
            switchObj.GetComponent<RotateSwitch>().speed = 2.6f;
            levelUp_Text.text = "LEVEL UP!";
            foreach (GameObject bg in backgrounds)
            {
                bg.GetComponent<SpriteRenderer>().color = BGColor_41;
            }
            GetComponent<GameManager>().enemyPrefab = enemies[41];
            GetComponent<GameManager>().colors[0] = ShildColor_41[0];
            GetComponent<GameManager>().colors[1] = ShildColor_41[1];
            GetComponent<GameManager>().colors[2] = ShildColor_41[2];
            GetComponent<GameManager>().colors[3] = ShildColor_41[3];
            yield return new WaitForSeconds(0.5f);
            shieldObject[0].GetComponent<SpriteRenderer>().color = ShildColor_41[0];
            shieldObject[1].GetComponent<SpriteRenderer>().color = ShildColor_41[1];
            shieldObject[2].GetComponent<SpriteRenderer>().color = ShildColor_41[2];
            shieldObject[3].GetComponent<SpriteRenderer>().color = ShildColor_41[3];
            door.SetActive(false);
            PlayerPrefs.SetInt("ColorsSave", currentlevelSave);
            StopCoroutine("OnLevelUp");
        }

        // Level 210 uses slot 42 at 2.6.
        if (GameManager.currentLevel == 210)
        {
            currentlevelSave += 1;
            door.SetActive(true);
            if (GameManager.enabeldSound)
            {
                sound.GetComponent<AudioSource>().PlayOneShot(levelUpSound, 1f);
            }
            yield return new WaitForSeconds(0.5f);
            switchObj.GetComponent<RotateSwitch>().speed = 2.6f;
            levelUp_Text.text = "LEVEL UP!";
            foreach (GameObject bg in backgrounds)
            {
                bg.GetComponent<SpriteRenderer>().color = BGColor_42;
            }
            GetComponent<GameManager>().enemyPrefab = enemies[42];
            GetComponent<GameManager>().colors[0] = ShildColor_42[0];
            GetComponent<GameManager>().colors[1] = ShildColor_42[1];
            GetComponent<GameManager>().colors[2] = ShildColor_42[2];
            GetComponent<GameManager>().colors[3] = ShildColor_42[3];
            yield return new WaitForSeconds(0.5f);
            shieldObject[0].GetComponent<SpriteRenderer>().color = ShildColor_42[0];
            shieldObject[1].GetComponent<SpriteRenderer>().color = ShildColor_42[1];
            shieldObject[2].GetComponent<SpriteRenderer>().color = ShildColor_42[2];
            shieldObject[3].GetComponent<SpriteRenderer>().color = ShildColor_42[3];
            door.SetActive(false);
            PlayerPrefs.SetInt("ColorsSave", currentlevelSave);
            StopCoroutine("OnLevelUp");
        }

        // Level 215 uses slot 43 at 2.6.
        if (GameManager.currentLevel == 215)
        {
            currentlevelSave += 1;
            door.SetActive(true);
            if (GameManager.enabeldSound)
            {
                sound.GetComponent<AudioSource>().PlayOneShot(levelUpSound, 1f);
            }
            yield return new WaitForSeconds(0.5f);
            switchObj.GetComponent<RotateSwitch>().speed = 2.6f;
            levelUp_Text.text = "LEVEL UP!";
            foreach (GameObject bg in backgrounds)
            {
                bg.GetComponent<SpriteRenderer>().color = BGColor_43;
            }
            GetComponent<GameManager>().enemyPrefab = enemies[43];
            GetComponent<GameManager>().colors[0] = ShildColor_43[0];
            GetComponent<GameManager>().colors[1] = ShildColor_43[1];
            GetComponent<GameManager>().colors[2] = ShildColor_43[2];
            GetComponent<GameManager>().colors[3] = ShildColor_43[3];
            yield return new WaitForSeconds(0.5f);
            shieldObject[0].GetComponent<SpriteRenderer>().color = ShildColor_43[0];
            shieldObject[1].GetComponent<SpriteRenderer>().color = ShildColor_43[1];
            shieldObject[2].GetComponent<SpriteRenderer>().color = ShildColor_43[2];
            shieldObject[3].GetComponent<SpriteRenderer>().color = ShildColor_43[3];
            door.SetActive(false);
            PlayerPrefs.SetInt("ColorsSave", currentlevelSave);
            StopCoroutine("OnLevelUp");
        }

        // Level 220 uses slot 44 at 2.6.
        if (GameManager.currentLevel == 220)
        {
            currentlevelSave += 1;
            door.SetActive(true);
            if (GameManager.enabeldSound)
            {
                sound.GetComponent<AudioSource>().PlayOneShot(levelUpSound, 1f);
            }
            yield return new WaitForSeconds(0.5f);
            switchObj.GetComponent<RotateSwitch>().speed = 2.6f;
            levelUp_Text.text = "LEVEL UP!";
            foreach (GameObject bg in backgrounds)
            {
                bg.GetComponent<SpriteRenderer>().color = BGColor_44;
            }
            GetComponent<GameManager>().enemyPrefab = enemies[44];
            GetComponent<GameManager>().colors[0] = ShildColor_44[0];
            GetComponent<GameManager>().colors[1] = ShildColor_44[1];
            GetComponent<GameManager>().colors[2] = ShildColor_44[2];
            GetComponent<GameManager>().colors[3] = ShildColor_44[3];
            yield return new WaitForSeconds(0.5f);
            shieldObject[0].GetComponent<SpriteRenderer>().color = ShildColor_44[0];
            shieldObject[1].GetComponent<SpriteRenderer>().color = ShildColor_44[1];
            shieldObject[2].GetComponent<SpriteRenderer>().color = ShildColor_44[2];
            shieldObject[3].GetComponent<SpriteRenderer>().color = ShildColor_44[3];
            door.SetActive(false);
            PlayerPrefs.SetInt("ColorsSave", currentlevelSave);
            StopCoroutine("OnLevelUp");
        }

        // Level 225 uses slot 45. This block writes speed 2.6, the fifth milestone in a row at
        // that value.
        if (GameManager.currentLevel == 225)
        {
            currentlevelSave += 1;
            door.SetActive(true);
            if (GameManager.enabeldSound)
            {
                sound.GetComponent<AudioSource>().PlayOneShot(levelUpSound, 1f);
            }
            yield return new WaitForSeconds(0.5f);
            switchObj.GetComponent<RotateSwitch>().speed = 2.6f;
            levelUp_Text.text = "LEVEL UP!";
            foreach (GameObject bg in backgrounds)
            {
                bg.GetComponent<SpriteRenderer>().color = BGColor_45;
            }
            GetComponent<GameManager>().enemyPrefab = enemies[45];
            GetComponent<GameManager>().colors[0] = ShildColor_45[0];
            GetComponent<GameManager>().colors[1] = ShildColor_45[1];
            GetComponent<GameManager>().colors[2] = ShildColor_45[2];
            GetComponent<GameManager>().colors[3] = ShildColor_45[3];
            yield return new WaitForSeconds(0.5f);
            shieldObject[0].GetComponent<SpriteRenderer>().color = ShildColor_45[0];
            shieldObject[1].GetComponent<SpriteRenderer>().color = ShildColor_45[1];
            shieldObject[2].GetComponent<SpriteRenderer>().color = ShildColor_45[2];
            shieldObject[3].GetComponent<SpriteRenderer>().color = ShildColor_45[3];
            door.SetActive(false);
            PlayerPrefs.SetInt("ColorsSave", currentlevelSave);
            StopCoroutine("OnLevelUp");
        }

        // Level 230 uses slot 46, and the speed rises to 2.7.
        if (GameManager.currentLevel == 230)
        {
            currentlevelSave += 1;
            door.SetActive(true);
            if (GameManager.enabeldSound)
            {
                sound.GetComponent<AudioSource>().PlayOneShot(levelUpSound, 1f);
            }
            yield return new WaitForSeconds(0.5f);
            switchObj.GetComponent<RotateSwitch>().speed = 2.7f;
            levelUp_Text.text = "LEVEL UP!";
            foreach (GameObject bg in backgrounds)
            {
                bg.GetComponent<SpriteRenderer>().color = BGColor_46;
            }
            GetComponent<GameManager>().enemyPrefab = enemies[46];
            GetComponent<GameManager>().colors[0] = ShildColor_46[0];
            GetComponent<GameManager>().colors[1] = ShildColor_46[1];
            GetComponent<GameManager>().colors[2] = ShildColor_46[2];
            GetComponent<GameManager>().colors[3] = ShildColor_46[3];
            yield return new WaitForSeconds(0.5f);
            shieldObject[0].GetComponent<SpriteRenderer>().color = ShildColor_46[0];
            shieldObject[1].GetComponent<SpriteRenderer>().color = ShildColor_46[1];
            shieldObject[2].GetComponent<SpriteRenderer>().color = ShildColor_46[2];
            shieldObject[3].GetComponent<SpriteRenderer>().color = ShildColor_46[3];
            door.SetActive(false);
            PlayerPrefs.SetInt("ColorsSave", currentlevelSave);
            StopCoroutine("OnLevelUp");
        }

        // Level 235 uses slot 47 at 2.7.
        if (GameManager.currentLevel == 235)
        {
            currentlevelSave += 1;
            door.SetActive(true);
            if (GameManager.enabeldSound)
            {
                sound.GetComponent<AudioSource>().PlayOneShot(levelUpSound, 1f);
            }
            yield return new WaitForSeconds(0.5f);
            switchObj.GetComponent<RotateSwitch>().speed = 2.7f;
            levelUp_Text.text = "LEVEL UP!";
            foreach (GameObject bg in backgrounds)
            {
                bg.GetComponent<SpriteRenderer>().color = BGColor_47;
            }
            GetComponent<GameManager>().enemyPrefab = enemies[47];
            GetComponent<GameManager>().colors[0] = ShildColor_47[0];
            GetComponent<GameManager>().colors[1] = ShildColor_47[1];
            GetComponent<GameManager>().colors[2] = ShildColor_47[2];
            GetComponent<GameManager>().colors[3] = ShildColor_47[3];
            yield return new WaitForSeconds(0.5f);
            shieldObject[0].GetComponent<SpriteRenderer>().color = ShildColor_47[0];
            shieldObject[1].GetComponent<SpriteRenderer>().color = ShildColor_47[1];
            shieldObject[2].GetComponent<SpriteRenderer>().color = ShildColor_47[2];
            shieldObject[3].GetComponent<SpriteRenderer>().color = ShildColor_47[3];
            door.SetActive(false);
            PlayerPrefs.SetInt("ColorsSave", currentlevelSave);
            StopCoroutine("OnLevelUp");
        }

        // Level 240 uses slot 48 at 2.7.
        if (GameManager.currentLevel == 240)
        {
            currentlevelSave += 1;
            door.SetActive(true);
            if (GameManager.enabeldSound)
            {
                sound.GetComponent<AudioSource>().PlayOneShot(levelUpSound, 1f);
            }
            yield return new WaitForSeconds(0.5f);
            switchObj.GetComponent<RotateSwitch>().speed = 2.7f;
            levelUp_Text.text = "LEVEL UP!";
            foreach (GameObject bg in backgrounds)
            {
                bg.GetComponent<SpriteRenderer>().color = BGColor_48;
            }
            GetComponent<GameManager>().enemyPrefab = enemies[48];
            GetComponent<GameManager>().colors[0] = ShildColor_48[0];
            GetComponent<GameManager>().colors[1] = ShildColor_48[1];
            GetComponent<GameManager>().colors[2] = ShildColor_48[2];
            GetComponent<GameManager>().colors[3] = ShildColor_48[3];
            yield return new WaitForSeconds(0.5f);
            shieldObject[0].GetComponent<SpriteRenderer>().color = ShildColor_48[0];
            shieldObject[1].GetComponent<SpriteRenderer>().color = ShildColor_48[1];
            shieldObject[2].GetComponent<SpriteRenderer>().color = ShildColor_48[2];
            shieldObject[3].GetComponent<SpriteRenderer>().color = ShildColor_48[3];
            door.SetActive(false);
            PlayerPrefs.SetInt("ColorsSave", currentlevelSave);
            StopCoroutine("OnLevelUp");
        }

        // Level 245 uses slot 49, the last slot, with the top speed of 2.8. No block matches any
        // level above 245, so from then on LevelUp leaves the stage at slot 49 and the counter
        // stops rising.
        if (GameManager.currentLevel == 245)
        {
            currentlevelSave += 1;
            door.SetActive(true);
            if (GameManager.enabeldSound)
            {
                sound.GetComponent<AudioSource>().PlayOneShot(levelUpSound, 1f);
            }
            yield return new WaitForSeconds(0.5f);
            switchObj.GetComponent<RotateSwitch>().speed = 2.8f;
            levelUp_Text.text = "LEVEL UP!";
            foreach (GameObject bg in backgrounds)
            {
                bg.GetComponent<SpriteRenderer>().color = BGColor_49;
            }
            GetComponent<GameManager>().enemyPrefab = enemies[49];
            GetComponent<GameManager>().colors[0] = ShildColor_49[0];
            GetComponent<GameManager>().colors[1] = ShildColor_49[1];
            GetComponent<GameManager>().colors[2] = ShildColor_49[2];
            GetComponent<GameManager>().colors[3] = ShildColor_49[3];
            yield return new WaitForSeconds(0.5f);
            shieldObject[0].GetComponent<SpriteRenderer>().color = ShildColor_49[0];
            shieldObject[1].GetComponent<SpriteRenderer>().color = ShildColor_49[1];
            shieldObject[2].GetComponent<SpriteRenderer>().color = ShildColor_49[2];
            shieldObject[3].GetComponent<SpriteRenderer>().color = ShildColor_49[3];
            door.SetActive(false);
            PlayerPrefs.SetInt("ColorsSave", currentlevelSave);
            StopCoroutine("OnLevelUp");
        }
    }

    /// <summary>
    /// Applies one slot in a single step with no waits. It makes the same writes as a milestone
    /// block, without the door, sound, label or save, and sets the shield sprites at once instead
    /// of half a second after GameManager.colors. LoadColors calls it once for every slot whose
    /// test passes.
    /// </summary>
    void ApplyLevelColors(Color bgColor, Color[] shildColors, int enemyIndex, float speed)
    {
        // Every background takes the same tint, as in OnLevelUp.
        foreach (GameObject bg in backgrounds)
        {
            bg.GetComponent<SpriteRenderer>().color = bgColor;
        }
        // enemyIndex must be a valid index into enemies. LoadColors always passes the slot number
        // itself, 0 to 49.
        GetComponent<GameManager>().enemyPrefab = enemies[enemyIndex];
        // shildColors needs at least four entries. Indices 0 to 3 go into GameManager.colors here
        // and onto shield parts 0 to 3 just below, in the same order.
        GetComponent<GameManager>().colors[0] = shildColors[0];
        GetComponent<GameManager>().colors[1] = shildColors[1];
        GetComponent<GameManager>().colors[2] = shildColors[2];
        GetComponent<GameManager>().colors[3] = shildColors[3];
        shieldObject[0].GetComponent<SpriteRenderer>().color = shildColors[0];
        shieldObject[1].GetComponent<SpriteRenderer>().color = shildColors[1];
        shieldObject[2].GetComponent<SpriteRenderer>().color = shildColors[2];
        shieldObject[3].GetComponent<SpriteRenderer>().color = shildColors[3];
        // Written for every applied slot, but LoadColors may overwrite it one frame later for
        // gamemodes 1 and 3.
        switchObj.GetComponent<RotateSwitch>().speed = speed;
        // Mode 2 turns the four shield colours into one. After the per-part colours above, all
        // four parts, GameManager.roundColor's sprite and the static shieldColor are repainted
        // with a single colour. GameManager.colors keeps the four separate values.
        if (GameManager.gamemode == 2)
        {
            // Random is written as UnityEngine.Random because Random alone would be ambiguous with
            // both System and UnityEngine imported. With int bounds the maximum is excluded, so
            // coloreobj is 0, 1 or 2 and index 3 is never chosen. For example, a roll of 2 paints
            // everything in shildColors[2].
            int coloreobj = UnityEngine.Random.Range(0, 3);
            // Take(4) stops after four parts even if the array is longer. The indexed writes above
            // already need at least four.
            foreach (GameObject shieldPart in shieldObject.Take(4))
            {
                shieldPart.GetComponent<SpriteRenderer>().color = shildColors[coloreobj];
            }
            // The chosen colour also goes onto the SpriteRenderer of GameManager's roundColor
            // object.
            GetComponent<GameManager>().roundColor.GetComponent<SpriteRenderer>().color = shildColors[coloreobj];
            // Each call rolls again. When LoadColors applies several slots in a row, only the last
            // slot's draw remains here and on the shield.
            shieldColor = shildColors[coloreobj];
        }
    }

    /// <summary>
    /// Applies the slot for the current counter, then mode-specific changes, spread over two
    /// end-of-frame waits. The four enemy picks are drawn at the start, before any wait, so they
    /// are fixed even though only gamemode 3 uses them.
    /// </summary>
    IEnumerator LoadColors()
    {
        // Int Range excludes its maximum, so spawn_1 is 0 to 11.
        int spawn_1 = UnityEngine.Random.Range(0, 12);
        // spawn_2 is 13 to 24. Index 12 lies between the first two ranges and is never drawn.
        int spawn_2 = UnityEngine.Random.Range(13, 25);
        // spawn_3 is 26 to 37. Index 25 lies between spawn_2's range and this one and is never
        // drawn.
        int spawn_3 = UnityEngine.Random.Range(26, 38);
        // spawn_4 is 38 to 49. Its lower bound equals spawn_3's excluded maximum, so the four
        // ranges do not overlap and the four picks are always different enemies.
        int spawn_4 = UnityEngine.Random.Range(38, 50);
        // currentlevelSave is read only after this wait. If another entry method changes it later
        // in the same frame, the value at the end of the frame is the one applied, even by an
        // instance started earlier.
        yield return new WaitForEndOfFrame();

        // Slots 0 to 6 use exact matches. For a counter in 0..6 exactly one of these seven calls
        // runs and none of the tests below pass. For a negative counter nothing at all is applied.
        if (currentlevelSave == 0) ApplyLevelColors(BGColor_0, ShildColor_0, 0, 1.5f);
        if (currentlevelSave == 1) ApplyLevelColors(BGColor_1, ShildColor_1, 1, 1.5f);
        if (currentlevelSave == 2) ApplyLevelColors(BGColor_2, ShildColor_2, 2, 1.6f);
        if (currentlevelSave == 3) ApplyLevelColors(BGColor_3, ShildColor_3, 3, 1.6f);
        if (currentlevelSave == 4) ApplyLevelColors(BGColor_4, ShildColor_4, 4, 1.7f);
        if (currentlevelSave == 5) ApplyLevelColors(BGColor_5, ShildColor_5, 5, 1.7f);
        if (currentlevelSave == 6) ApplyLevelColors(BGColor_6, ShildColor_6, 6, 1.8f);
        // From 7 upward the tests are cumulative. A counter of N runs every call from slot 7 to
        // min(N, 49) in order, each overwriting the last, so the final state is slot min(N, 49).
        // Example: a counter of 9 applies slots 7, 8 and 9 and ends at speed 1.9, while a counter
        // of 60 makes 43 calls and ends at slot 49.
        if (currentlevelSave >= 7) ApplyLevelColors(BGColor_7, ShildColor_7, 7, 1.8f);
        // In gamemode 2 each of these repeated calls draws its own random shield colour, so a
        // counter of 8 rolls twice and keeps the second roll.
        if (currentlevelSave >= 8) ApplyLevelColors(BGColor_8, ShildColor_8, 8, 1.9f);
        if (currentlevelSave >= 9) ApplyLevelColors(BGColor_9, ShildColor_9, 9, 1.9f);
        // Speed reaches 2 at slot 10 and stays there for slots 11 and 12.
        if (currentlevelSave >= 10) ApplyLevelColors(BGColor_10, ShildColor_10, 10, 2f);
        if (currentlevelSave >= 11) ApplyLevelColors(BGColor_11, ShildColor_11, 11, 2f);
        if (currentlevelSave >= 12) ApplyLevelColors(BGColor_12, ShildColor_12, 12, 2f);
        if (currentlevelSave >= 13) ApplyLevelColors(BGColor_13, ShildColor_13, 13, 2.1f);
        if (currentlevelSave >= 14) ApplyLevelColors(BGColor_14, ShildColor_14, 14, 2.1f);
        // Slots 15 and 16 both use 2.2, and each pair after them rises by 0.1 up to 2.4.
        if (currentlevelSave >= 15) ApplyLevelColors(BGColor_15, ShildColor_15, 15, 2.2f);
        if (currentlevelSave >= 16) ApplyLevelColors(BGColor_16, ShildColor_16, 16, 2.2f);
        if (currentlevelSave >= 17) ApplyLevelColors(BGColor_17, ShildColor_17, 17, 2.3f);
        if (currentlevelSave >= 18) ApplyLevelColors(BGColor_18, ShildColor_18, 18, 2.3f);
        if (currentlevelSave >= 19) ApplyLevelColors(BGColor_19, ShildColor_19, 19, 2.4f);
        if (currentlevelSave >= 20) ApplyLevelColors(BGColor_20, ShildColor_20, 20, 2.4f);
        if (currentlevelSave >= 21) ApplyLevelColors(BGColor_21, ShildColor_21, 21, 2.4f);
        // 2.5 begins at slot 22 and runs unchanged through slot 40.
        if (currentlevelSave >= 22) ApplyLevelColors(BGColor_22, ShildColor_22, 22, 2.5f);
        if (currentlevelSave >= 23) ApplyLevelColors(BGColor_23, ShildColor_23, 23, 2.5f);
        if (currentlevelSave >= 24) ApplyLevelColors(BGColor_24, ShildColor_24, 24, 2.5f);
        if (currentlevelSave >= 25) ApplyLevelColors(BGColor_25, ShildColor_25, 25, 2.5f);
        if (currentlevelSave >= 26) ApplyLevelColors(BGColor_26, ShildColor_26, 26, 2.5f);
        if (currentlevelSave >= 27) ApplyLevelColors(BGColor_27, ShildColor_27, 27, 2.5f);
        if (currentlevelSave >= 28) ApplyLevelColors(BGColor_28, ShildColor_28, 28, 2.5f);
        if (currentlevelSave >= 29) ApplyLevelColors(BGColor_29, ShildColor_29, 29, 2.5f);
        if (currentlevelSave >= 30) ApplyLevelColors(BGColor_30, ShildColor_30, 30, 2.5f);
        if (currentlevelSave >= 31) ApplyLevelColors(BGColor_31, ShildColor_31, 31, 2.5f);
        if (currentlevelSave >= 32) ApplyLevelColors(BGColor_32, ShildColor_32, 32, 2.5f);
        if (currentlevelSave >= 33) ApplyLevelColors(BGColor_33, ShildColor_33, 33, 2.5f);
        if (currentlevelSave >= 34) ApplyLevelColors(BGColor_34, ShildColor_34, 34, 2.5f);
        if (currentlevelSave >= 35) ApplyLevelColors(BGColor_35, ShildColor_35, 35, 2.5f);
        if (currentlevelSave >= 36) ApplyLevelColors(BGColor_36, ShildColor_36, 36, 2.5f);
        if (currentlevelSave >= 37) ApplyLevelColors(BGColor_37, ShildColor_37, 37, 2.5f);
        if (currentlevelSave >= 38) ApplyLevelColors(BGColor_38, ShildColor_38, 38, 2.5f);
        if (currentlevelSave >= 39) ApplyLevelColors(BGColor_39, ShildColor_39, 39, 2.5f);
        if (currentlevelSave >= 40) ApplyLevelColors(BGColor_40, ShildColor_40, 40, 2.5f);
        // 2.6 covers slots 41 to 44 in this chain.
        if (currentlevelSave >= 41) ApplyLevelColors(BGColor_41, ShildColor_41, 41, 2.6f);
        if (currentlevelSave >= 42) ApplyLevelColors(BGColor_42, ShildColor_42, 42, 2.6f);
        if (currentlevelSave >= 43) ApplyLevelColors(BGColor_43, ShildColor_43, 43, 2.6f);
        if (currentlevelSave >= 44) ApplyLevelColors(BGColor_44, ShildColor_44, 44, 2.6f);
        // 2.7 covers slots 45 to 48 in this chain.
        if (currentlevelSave >= 45) ApplyLevelColors(BGColor_45, ShildColor_45, 45, 2.7f);
        if (currentlevelSave >= 46) ApplyLevelColors(BGColor_46, ShildColor_46, 46, 2.7f);
        if (currentlevelSave >= 47) ApplyLevelColors(BGColor_47, ShildColor_47, 47, 2.7f);
        if (currentlevelSave >= 48) ApplyLevelColors(BGColor_48, ShildColor_48, 48, 2.7f);
        // Slot 49 is the top. A counter above 49 also ends here, with speed 2.8 and slot 49's
        // colours.
        if (currentlevelSave >= 49) ApplyLevelColors(BGColor_49, ShildColor_49, 49, 2.8f);

        // A second end-of-frame wait, so the mode overrides below land one frame after the slot
        // writes.
        yield return new WaitForEndOfFrame();
        // Mode 1 ignores the slot's speed and always runs the switch at 1.5, whatever the counter.
        if (GameManager.gamemode == 1)
        {
            switchObj.GetComponent<RotateSwitch>().speed = 1.5f;
        }
        // Mode 3 stops the switch and fills GameManager.ShapsEnemyPrefab with the four enemies
        // drawn at the start, one from each index range.
        if (GameManager.gamemode == 3)
        {
            // Speed 0 overrides whatever the applied slot set.
            switchObj.GetComponent<RotateSwitch>().speed = 0f;
            GetComponent<GameManager>().ShapsEnemyPrefab[0] = enemies[spawn_1];
            GetComponent<GameManager>().ShapsEnemyPrefab[1] = enemies[spawn_2];
            GetComponent<GameManager>().ShapsEnemyPrefab[2] = enemies[spawn_3];
            GetComponent<GameManager>().ShapsEnemyPrefab[3] = enemies[spawn_4];
            // Each icon gets the sprite of the first SpriteRenderer found on the chosen prefab or
            // its children. GetComponentInChildren checks the root object too. Icon N therefore
            // matches ShapsEnemyPrefab[N].
            shapsIcon[0].GetComponent<SpriteRenderer>().sprite = enemies[spawn_1].GetComponentInChildren<SpriteRenderer>().sprite;
            shapsIcon[1].GetComponent<SpriteRenderer>().sprite = enemies[spawn_2].GetComponentInChildren<SpriteRenderer>().sprite;
            shapsIcon[2].GetComponent<SpriteRenderer>().sprite = enemies[spawn_3].GetComponentInChildren<SpriteRenderer>().sprite;
            shapsIcon[3].GetComponent<SpriteRenderer>().sprite = enemies[spawn_4].GetComponentInChildren<SpriteRenderer>().sprite;
            // In mode 3 both the shield's CircleCollider2D and its ShieldManager script are
            // switched off.
            shield.GetComponent<CircleCollider2D>().enabled = false;
            shield.GetComponent<ShieldManager>().enabled = false;
        }
        else
        {
            // Every mode other than 3, including 1 and 2, switches both back on. This undoes an
            // earlier mode-3 run on the same shield.
            shield.GetComponent<CircleCollider2D>().enabled = true;
            shield.GetComponent<ShieldManager>().enabled = true;
        }
    }

    /// <summary>
    /// Reloads the counter from "ColorsSave" before applying, so any progress OnLevelUp saved since
    /// Start is used rather than a stale value.
    /// </summary>
    public void LevelsLevelColor()
    {
        currentlevelSave = PlayerPrefs.GetInt("ColorsSave");
        // Started by name and never stopped in this class. Two calls in one frame start two
        // instances, and both read whatever the counter holds at the end of that frame.
        StartCoroutine("LoadColors");
    }

    /// <summary>
    /// Applies a random slot without touching the saved value. Range(0, 49) gives 0 to 48, so slot
    /// 49 is never chosen. Draws of 7 or more go through the cumulative chain: a draw of 30 runs
    /// slots 7 to 30.
    /// </summary>
    public void ScoredLevelColors()
    {
        // The random value stays in the field. If OnLevelUp runs afterwards, it adds one to this
        // value and saves the result under "ColorsSave".
        currentlevelSave = UnityEngine.Random.Range(0, 49);
        StartCoroutine("LoadColors");
    }

    /// <summary>
    /// Same body as ScoredLevelColors. Any difference in the result comes from GameManager.gamemode
    /// at the moment LoadColors reaches its mode checks.
    /// </summary>
    public void ColoredLevelColors()
    {
        // Draws 0 to 48, as above. Slot 49 is not reachable this way.
        currentlevelSave = UnityEngine.Random.Range(0, 49);
        StartCoroutine("LoadColors");
    }

    /// <summary>
    /// Forces slot 0 (BGColor_0, ShildColor_0, enemies[0], speed 1.5) before LoadColors. If
    /// gamemode is 3 at that point, the speed becomes 0 one frame later.
    /// </summary>
    public void ShapsLevelColors()
    {
        // Only the field is reset. The value stored under "ColorsSave" is left as it was until
        // OnLevelUp next saves.
        currentlevelSave = 0;
        StartCoroutine("LoadColors");
    }
}
