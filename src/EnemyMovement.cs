/*
 * Moves each enemy in a straight line toward the world origin every frame, at the shared
 * GameManager.staticEnemySpeed. On Start, the enemy adds its transform to GameManager's circels
 * list and, if its name matches one of the listed prefab clone names, decrements
 * GameManager.currentEnemies. The scene must contain an object tagged GameController that has a
 * GameManager component.
 */
using UnityEngine;

public class EnemyMovement : MonoBehaviour {

    /// <summary>
    /// Fixed at the world origin in Start and never changed afterward.
    /// </summary>
    private Vector2 center;
    private GameObject gameController;

    // Use this for initialization
    void Start()
    {
        center = new Vector2(0, 0);
        // If no object carries this tag, or it has no GameManager, the next line throws a
        // NullReferenceException.
        gameController = GameObject.FindGameObjectWithTag("GameController");
        // The transform is added here and not removed by this script.
        gameController.GetComponent<GameManager>().circels.Add(this.transform);

        // prevent resdium from miscalculation and errors when Enemy are destroyed
        if (this.name == "Enemy(Clone)" || this.name == "Enemy_Sharp(Clone)" ||
			this.name == "Enemy_Square(Clone)" || this.name == "Enemy_Trigger(Clone)" ||
			this.name == "Enemy_Sharp_2(Clone)" || this.name == "Enemy_Sharp_3(Clone)" ||
			this.name == "Enemy_Sharp_4(Clone)" || this.name == "Enemy_Sharp_5(Clone)" || 
			this.name == "Enemy_06(Clone)"||this.name == "Enemy_07(Clone)"||
			this.name == "Enemy_08(Clone)"||this.name == "Enemy_09(Clone)"||
			this.name == "Enemy_10(Clone)"||this.name == "Enemy_11(Clone)"||
			this.name == "Enemy_12(Clone)"||this.name == "Enemy_13(Clone)"||
			this.name == "Enemy_14(Clone)"||this.name == "Enemy_15(Clone)"||
			this.name == "Enemy_16(Clone)"||this.name == "Enemy_17(Clone)"||
			this.name == "Enemy_18(Clone)"||this.name == "Enemy_19(Clone)"||
			this.name == "Enemy_20(Clone)" || this.name == "Enemy_21(Clone)" ||
			this.name == "Enemy_22(Clone)" || this.name == "Enemy_23(Clone)" ||
			this.name == "Enemy_24(Clone)" || this.name == "Enemy_25(Clone)" ||
			this.name == "Enemy_26(Clone)" || this.name == "Enemy_27(Clone)" ||
			this.name == "Enemy_28(Clone)" || this.name == "Enemy_29(Clone)" || 
			this.name == "Enemy_30(Clone)" || this.name == "Enemy_31(Clone)" || 
			this.name == "Enemy_32(Clone)" || this.name == "Enemy_33(Clone)" || 
			this.name == "Enemy_34(Clone)" || this.name == "Enemy_35(Clone)" || 
			this.name == "Enemy_36(Clone)" || this.name == "Enemy_37(Clone)" || 
			this.name == "Enemy_38(Clone)" || this.name == "Enemy_39(Clone)" || 
			this.name == "Enemy_40(Clone)" || this.name == "Enemy_41(Clone)" || 
			this.name == "Enemy_42(Clone)" || this.name == "Enemy_43(Clone)" || 
			this.name == "Enemy_44(Clone)" || this.name == "Enemy_45(Clone)" || 
			this.name == "Enemy_46(Clone)" || this.name == "Enemy_47(Clone)" || 
			this.name == "Enemy_48(Clone)")
        {
            // Runs once at spawn, and only for exact clone names in the list (Enemy, the Sharp,
            // Square and Trigger variants, and Enemy_06 through Enemy_48). Any other name, such as
            // Enemy_49(Clone), leaves the count unchanged.
            GameManager.currentEnemies--;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // MoveTowards never overshoots. Each frame moves speed × deltaTime, for example 2 × 0.02 =
        // 0.04 units, and the enemy stops exactly at the center.
        this.transform.position = Vector2.MoveTowards(this.transform.position, center, GameManager.staticEnemySpeed * Time.deltaTime);
    }
}
