/*
 * Fills a fixed set of name labels with names drawn at random from a built-in list, and offers the
 * same draw to other code through GetRandomName. Start writes every label once, each with its own
 * independent draw. Nothing keeps the picks apart, so two labels can show the same name, and a
 * name can appear on many labels in one run.
 */
using UnityEngine;
using UnityEngine.UI;

public class RandomAssignname : MonoBehaviour
{
    /// <summary>
    /// Holds 20 entries with "Imani" listed twice, so a draw yields Imani with chance 2/20 = 1/10
    /// and each other name with 1/20. Every draw reads names.Length, so editing the list changes
    /// both the odds and the index range without other changes.
    /// </summary>
    private string[] names=
    { 
      "Armani","Ivory","Jaylen","Jaylin","Lashawn",
      "Berhane","Businge","Desta","Imani","Lishan", 
      "Makena","Chidi","Chike","Dayo","Efe","Folami",
      "Kayin", "Udo", "Imani", "Ismat"
    };
    // Start is called before the first frame update
    public Text[] Enemyname;
    /// <summary>
    /// Enemyname must hold at least 74 labels, indexes 0 to 73; otherwise the first missing index
    /// throws, and the labels after it keep their old text. For any two labels the chance of a
    /// shared name is (1/10)² + 18 × (1/20)² = 0.01 + 0.045 = 0.055.
    /// </summary>
    void Start()
    {
        // Integer Random.Range excludes its upper bound, so the index runs from 0 to 19 and never
        // reaches names.Length.
        Enemyname[0].text= names[Random.Range(0, names.Length)];
        Enemyname[1].text = names[Random.Range(0, names.Length)];
        Enemyname[2].text = names[Random.Range(0, names.Length)];
        Enemyname[3].text = names[Random.Range(0, names.Length)];
        Enemyname[4].text = names[Random.Range(0, names.Length)];
        Enemyname[5].text = names[Random.Range(0, names.Length)];
        Enemyname[6].text = names[Random.Range(0, names.Length)];
        Enemyname[7].text = names[Random.Range(0, names.Length)];
        Enemyname[8].text = names[Random.Range(0, names.Length)];
        Enemyname[9].text = names[Random.Range(0, names.Length)];
        Enemyname[10].text = names[Random.Range(0, names.Length)];
        Enemyname[11].text = names[Random.Range(0, names.Length)];
        Enemyname[12].text = names[Random.Range(0, names.Length)];
        Enemyname[13].text = names[Random.Range(0, names.Length)];
        Enemyname[14].text = names[Random.Range(0, names.Length)];
        Enemyname[15].text = names[Random.Range(0, names.Length)];
        Enemyname[16].text = names[Random.Range(0, names.Length)];
        Enemyname[17].text = names[Random.Range(0, names.Length)];
        Enemyname[18].text = names[Random.Range(0, names.Length)];
        Enemyname[19].text = names[Random.Range(0, names.Length)];
        Enemyname[20].text = names[Random.Range(0, names.Length)];
        Enemyname[21].text = names[Random.Range(0, names.Length)];
        Enemyname[22].text = names[Random.Range(0, names.Length)];
        Enemyname[23].text = names[Random.Range(0, names.Length)];
        Enemyname[24].text = names[Random.Range(0, names.Length)];
        Enemyname[25].text = names[Random.Range(0, names.Length)];
        Enemyname[26].text = names[Random.Range(0, names.Length)];
        Enemyname[27].text = names[Random.Range(0, names.Length)];
        Enemyname[28].text = names[Random.Range(0, names.Length)];
        Enemyname[29].text = names[Random.Range(0, names.Length)];
        Enemyname[30].text = names[Random.Range(0, names.Length)];
        Enemyname[31].text = names[Random.Range(0, names.Length)];
        Enemyname[32].text = names[Random.Range(0, names.Length)];
        Enemyname[33].text = names[Random.Range(0, names.Length)];
        Enemyname[34].text = names[Random.Range(0, names.Length)];
        Enemyname[35].text = names[Random.Range(0, names.Length)];
        Enemyname[36].text = names[Random.Range(0, names.Length)];
        Enemyname[37].text = names[Random.Range(0, names.Length)];
        Enemyname[38].text = names[Random.Range(0, names.Length)];
        Enemyname[39].text = names[Random.Range(0, names.Length)];
        Enemyname[40].text = names[Random.Range(0, names.Length)];
        Enemyname[41].text = names[Random.Range(0, names.Length)];
        Enemyname[42].text = names[Random.Range(0, names.Length)];
        Enemyname[43].text = names[Random.Range(0, names.Length)];
        Enemyname[44].text = names[Random.Range(0, names.Length)];
        Enemyname[45].text = names[Random.Range(0, names.Length)];
        Enemyname[46].text = names[Random.Range(0, names.Length)];
        Enemyname[47].text = names[Random.Range(0, names.Length)];
        Enemyname[48].text = names[Random.Range(0, names.Length)];
        Enemyname[49].text = names[Random.Range(0, names.Length)];
        Enemyname[50].text = names[Random.Range(0, names.Length)];
        Enemyname[51].text = names[Random.Range(0, names.Length)];
        Enemyname[52].text = names[Random.Range(0, names.Length)];
        Enemyname[53].text = names[Random.Range(0, names.Length)];
        Enemyname[54].text = names[Random.Range(0, names.Length)];
        Enemyname[55].text = names[Random.Range(0, names.Length)];
        Enemyname[56].text = names[Random.Range(0, names.Length)];
        Enemyname[57].text = names[Random.Range(0, names.Length)];
        Enemyname[58].text = names[Random.Range(0, names.Length)];
        Enemyname[59].text = names[Random.Range(0, names.Length)];
        Enemyname[60].text = names[Random.Range(0, names.Length)];
        Enemyname[61].text = names[Random.Range(0, names.Length)];
        Enemyname[62].text = names[Random.Range(0, names.Length)];
        Enemyname[63].text = names[Random.Range(0, names.Length)];
        Enemyname[64].text = names[Random.Range(0, names.Length)];
        Enemyname[65].text = names[Random.Range(0, names.Length)];
        Enemyname[66].text = names[Random.Range(0, names.Length)];
        Enemyname[67].text = names[Random.Range(0, names.Length)];
        Enemyname[68].text = names[Random.Range(0, names.Length)];
        Enemyname[69].text = names[Random.Range(0, names.Length)];
        Enemyname[70].text = names[Random.Range(0, names.Length)];
        Enemyname[71].text = names[Random.Range(0, names.Length)];
        Enemyname[72].text = names[Random.Range(0, names.Length)];
        Enemyname[73].text = names[Random.Range(0, names.Length)];
    }
    /// <summary>
    /// Returns one draw with the same weighting as Start, independent of the labels already filled,
    /// so it can repeat a name that is already shown.
    /// </summary>
    public string GetRandomName()
    {

        return names[Random.Range(0, names.Length)];
    }
}
