public partial class GetUserMember
{
    /// <summary>
    /// This seats the players round the table, one every angleUser degrees, so that the bottle
    /// turned to angleUser * i points at seat i, and writes their names in green round the screen.
    /// </summary>
    public virtual void Start()
    {
        table = UnityEngine.GameObject.Find("table");
        bottle = UnityEngine.GameObject.Find("bottle");
        bottleRota = UnityEngine.GameObject.Find("bottleRota");
        angleUser = 360f / EnterUser.userCounter;
        userGameArray = new UnityEngine.GameObject[EnterUser.userCounter];
        userNameArray = new UnityEngine.GameObject[EnterUser.userCounter];
        txtArray = new UnityEngine.GUIText[EnterUser.userCounter];

        for (int i = 0; i < EnterUser.userCounter; i++)
        {
            float sin = UnityEngine.Mathf.Sin(angleUser * i * UnityEngine.Mathf.Deg2Rad);
            float cos = UnityEngine.Mathf.Cos(angleUser * i * UnityEngine.Mathf.Deg2Rad);

            // rotateBottle parses the seat's name as its index.
            userGameArray[i] = new UnityEngine.GameObject(i.ToString());
            userGameArray[i].transform.position = new UnityEngine.Vector3(table.transform.position.x - 2 * sin, table.transform.position.y + 2 * cos, table.transform.position.z);

            userNameArray[i] = new UnityEngine.GameObject("userName" + i);
            txtArray[i] = (UnityEngine.GUIText)userNameArray[i].AddComponent(typeof(UnityEngine.GUIText));
            txtArray[i].text = EnterUser.USERINFORMATION[i, 0];
            txtArray[i].font = (UnityEngine.Font)UnityEngine.Resources.Load("Fonts/" + setFont.font_Name);
            txtArray[i].material.color = UnityEngine.Color.green;
            userNameArray[i].transform.position = new UnityEngine.Vector3(0.5f - 0.4f * sin, 0.5f + 0.4f * cos, 0);
        }

        personStop = UnityEngine.Random.Range(1, EnterUser.userCounter + 1);
        fireSkulls = UnityEngine.Resources.LoadAll("Skull/fire");
        timeHolder = UnityEngine.Time.time;
    }

    /// <summary>
    /// This shows one question, once per stop, for the chosen player's gender: in classic mode from
    /// all that gender's questions, otherwise from the difficulty that setRate draws. A hard
    /// question also brings the burning skull. No question comes when the bottle chose the asker.
    /// </summary>
    public virtual void askQuestion()
    {
        if (asked)
            return;
        asked = true;

        if (isSame)
            return;

        bool man = gender == EnterUser.man.ToString();
        UnityScript.Lang.Array questions = man ? GetQuestions.questionsManAll : GetQuestions.questionsWomanAll;
        if (assignMode.mode != 2)
        {
            int rate = setRate();
            if (1 == rate)
                questions = man ? GetQuestions.questionsManE : GetQuestions.questionsWomanE;
            else
            if (2 == rate)
                questions = man ? GetQuestions.questionsManM : GetQuestions.questionsWomanM;
            else
                questions = man ? GetQuestions.questionsManH : GetQuestions.questionsWomanH;
        }

        // The line starts with its tag, such as "dwh-": the text follows it.
        string line = (string)questions[UnityEngine.Random.Range(0, questions.length)];

        float w = UnityEngine.Screen.width, h = UnityEngine.Screen.height;
        Set_Platform.makeTexture("askTable", "MainGame/askTable", new UnityEngine.Rect(w / 5, h / 5, 3 * w / 5, 3 * h / 5), 2);

        UnityEngine.GUIText question = (UnityEngine.GUIText)new UnityEngine.GameObject("Question").AddComponent(typeof(UnityEngine.GUIText));
        question.text = line.Substring(4);
        question.font = (UnityEngine.Font)UnityEngine.Resources.Load("Fonts/" + setFont.font_Question);
        question.transform.position = new UnityEngine.Vector3(0.5f, 0.55f, 3);

        okButton = Set_Platform.makeTexture("okButton", "MainGame/" + setUpBckGr.language + "/ok", new UnityEngine.Rect(5 * w / 12, h / 4, w / 6, h / 10), 3);
        okPressed = false;

        if (clickControl.allowSound)
        {
            if (clonequestion)
                UnityEngine.Object.Destroy(clonequestion);
            clonequestion = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(questionComing,
                UnityEngine.GameObject.Find("soundListener").transform.position, UnityEngine.GameObject.Find("soundListener").transform.rotation);
        }

        if ('h' == line[2])
        {
            skullPlace = Set_Platform.makeTexture("Skull", "Skull/fire/fire1", new UnityEngine.Rect(7 * w / 16, 3 * h / 5, w / 8, h / 6), 3);
            skullPlay = true;

            if (clickControl.allowSound)
            {
                if (cloneDevilLaugh)
                    UnityEngine.Object.Destroy(cloneDevilLaugh);
                cloneDevilLaugh = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(devilLaugh,
                    UnityEngine.GameObject.Find("soundListener").transform.position, UnityEngine.GameObject.Find("soundListener").transform.rotation);
            }
        }
    }
}
