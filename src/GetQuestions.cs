/// <summary>
/// Loads the question text asset for the current language and sorts each non-empty line into static
/// lists by gender and difficulty, read from a tag inside the line. Start calls readFile, which
/// first empties all eight lists, so a reload replaces the questions instead of appending to them.
/// setQuestions puts each recognised line into exactly one difficulty list and also into its
/// gender's All list. askQuestion in GetUserMember picks from these lists.
/// </summary>
[System.Serializable]
public class GetQuestions : UnityEngine.MonoBehaviour
{

    public string fileName = "Questions.txt";

    [System.NonSerialized]
    public static UnityScript.Lang.Array questionsWomanE = new UnityScript.Lang.Array();

    [System.NonSerialized]
    public static UnityScript.Lang.Array questionsWomanM = new UnityScript.Lang.Array();

    [System.NonSerialized]
    public static UnityScript.Lang.Array questionsWomanH = new UnityScript.Lang.Array();

    [System.NonSerialized]
    public static UnityScript.Lang.Array questionsManE = new UnityScript.Lang.Array();

    [System.NonSerialized]
    public static UnityScript.Lang.Array questionsManM = new UnityScript.Lang.Array();

    [System.NonSerialized]
    public static UnityScript.Lang.Array questionsManH = new UnityScript.Lang.Array();

    [System.NonSerialized]
    public static UnityScript.Lang.Array questionsManAll = new UnityScript.Lang.Array();

    [System.NonSerialized]
    public static UnityScript.Lang.Array questionsWomanAll = new UnityScript.Lang.Array();

    public virtual void Start()
    {
        readFile();
    }

    public virtual void readFile()
    {
        questionsWomanE.Clear();
        questionsWomanM.Clear();
        questionsWomanH.Clear();
        questionsManE.Clear();
        questionsManM.Clear();
        questionsManH.Clear();
        questionsManAll.Clear();
        questionsWomanAll.Clear();
        // Any language other than "Tur" selects the English file, and the value of fileName set in
        // the inspector is replaced here.
        if (setUpBckGr.language == "Tur")
            fileName = "Questions";
        else
            fileName = "Questions_Eng";
        UnityEngine.TextAsset questionsAsset = UnityEngine.Resources.Load(fileName) as UnityEngine.TextAsset;
        // Lines are split on '\n' alone, so a '\r' from CRLF files stays at the end of each line.
        string[] QArray = questionsAsset.text.Split('\n');
        foreach (string questionLine in QArray)
        {
            // Only truly empty lines are skipped; a line holding just spaces reaches setQuestions
            // and is logged as an error there.
            if (questionLine != "")
                setQuestions(questionLine);
        }

    }

    /// <summary>
    /// Tags are found anywhere in the line with Contains, and either a c or a d prefix is accepted.
    /// The first match wins, in the order woman easy, medium, hard, then man easy, medium, hard:
    /// "dmh-..." goes to questionsManH and questionsManAll. Lines with no known tag are logged and
    /// dropped.
    /// </summary>
    public virtual void setQuestions(string line)
    {
        if (line.Contains("cwe-") || line.Contains("dwe-"))
        {
            questionsWomanE.Push(line);
            questionsWomanAll.Push(line);
            // female Easy Question
        }
        else
        if (line.Contains("cwm-") || line.Contains("dwm-"))
        {
            questionsWomanM.Push(line);
            questionsWomanAll.Push(line);
            // female Medium Question
        }
        else
        if (line.Contains("cwh-") || line.Contains("dwh-"))
        {
            questionsWomanH.Push(line);
            questionsWomanAll.Push(line);
            // female Hard Question
        }
        else
        if (line.Contains("cme-") || line.Contains("dme-"))
        {
            questionsManE.Push(line);
            questionsManAll.Push(line);
            // male Easy Question
        }
        else
        if (line.Contains("cmm-") || line.Contains("dmm-"))
        {
            questionsManM.Push(line);
            questionsManAll.Push(line);
            // male Medium Question
        }
        else
        if (line.Contains("cmh-") || line.Contains("dmh-"))
        {
            questionsManH.Push(line);
            questionsManAll.Push(line);
            // male Hard Question
        }
        else
            UnityEngine.Debug.LogError("Hatali soru On Eki.");
        // Wrong question id
    }
}
