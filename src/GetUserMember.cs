[System.Serializable]
public partial class GetUserMember : UnityEngine.MonoBehaviour
{

    UnityEngine.GameObject table;

    UnityEngine.GameObject bottle;

    UnityEngine.GUITexture gameMenu;

    UnityEngine.GameObject[] userGameArray; // User game arrayi

    UnityEngine.GameObject[] userNameArray; // User name objects

    UnityEngine.GUIText[] txtArray;

    /// <summary>
    /// Degrees between neighbouring seats, 360 / EnterUser.userCounter; with 4 players it is 90, so
    /// seat i sits at 90·i degrees round the table.
    /// </summary>
    float angleUser;

    /// <summary>
    /// True while the bottle is spinning; each spin input requires it to be false, so a new spin
    /// cannot start mid-turn.
    /// </summary>
    bool turnBottle = false;

    /// <summary>
    /// Degrees the bottle turns each frame in rotateBottle; its sign gives the direction and
    /// dragSpeed pulls it toward zero.
    /// </summary>
    float bottleSpeed;

    /// <summary>
    /// Change per second applied to bottleSpeed; each spin start sets it opposite in sign to
    /// bottleSpeed, so the spin slows down.
    /// </summary>
    float dragSpeed;

    /// <summary>
    /// Set once the stopping bottle has picked a seat and cleared by each new spin; it limits a
    /// spin to one pick and is what rotateBottle returns.
    /// </summary>
    bool foundClose = false;

    UnityEngine.GameObject bottleRota;

    /// <summary>
    /// Starts true so no question appears before the first pick; rotateBottle clears it at a pick
    /// and askQuestion sets it again, giving one question per stop.
    /// </summary>
    bool asked = true;

    /// <summary>
    /// Timestamp shared by several timers. The intro highlight steps and playSkull's frame steps
    /// reset it, and a pick resets it before wwait measures the one-second delay from it.
    /// </summary>
    float timeHolder;

    UnityEngine.Transform chosen;

    UnityEngine.GUIText forfeitName;

    UnityEngine.GameObject asker;

    /// <summary>
    /// One-based seat number of the first asker, drawn in Start from 1 to userCounter; Update reads
    /// seat personStop - 1.
    /// </summary>
    int personStop = 0;

    /// <summary>
    /// Number of intro highlight steps taken so far; Update stops stepping at userCounter +
    /// personStop.
    /// </summary>
    int cntrForColoring = 0;

    /// <summary>
    /// Seat picked at the last stop; when the next spin starts it becomes the asker.
    /// </summary>
    UnityEngine.GameObject temp;

    int answerkey = -1;

    [System.NonSerialized]
    public const int normalSkull = 1;

    [System.NonSerialized]
    public const int fireSkull = 2;

    /// <summary>
    /// Set at each pick by comparing the picked seat with asker.
    /// </summary>
    bool isSame;

    UnityEngine.GUITexture skullPlace;

    object[] normalSkulls;

    object[] fireSkulls;

    /// <summary>
    /// Counts skull animation steps; playSkull shows frame skullFrame % 3.
    /// </summary>
    int skullFrame = 0;

    bool skullPlay = false;

    UnityScript.Lang.Array females = new UnityScript.Lang.Array();

    UnityEngine.GUITexture okButton;

    /// <summary>
    /// Starts true so the first spin is allowed; askQuestion clears it and the OK press sets it
    /// again, so no spin starts while a question is open.
    /// </summary>
    bool okPressed = true;

    string gender = string.Empty;

    /// <summary>
    /// While true, every spin input in rotateBottle is ignored.
    /// </summary>
    [System.NonSerialized]
    public static bool passiveMode;

    /// <summary>
    /// Number of the next question drawn by difficulty; setRate reads it to pick the stage, then
    /// increments it.
    /// </summary>
    int questionCounter = 1;

    public UnityEngine.GameObject questionComing;

    UnityEngine.GameObject clonequestion;

    public UnityEngine.GameObject foundClosest;

    UnityEngine.GameObject cloneFound;

    public UnityEngine.GameObject turning;

    UnityEngine.GameObject cloneTurning;

    public UnityEngine.GameObject turningBottle;

    UnityEngine.GameObject cloneTurningBottle;

    public UnityEngine.GameObject devilLaugh;

    UnityEngine.GameObject cloneDevilLaugh;

    /// <summary>
    /// Runs an intro for about the first 3.5 seconds after load. After that, each frame animates
    /// the skull, advances the bottle or picks a seat, asks a question one second after a pick and
    /// closes the question on an OK press.
    /// </summary>
    public virtual void Update()
    {
        // Mathf.Round turns 3.4 into 3 but 3.5 into 4, so this branch starts once
        // timeSinceLevelLoad reaches about 3.5 seconds.
        if (!(UnityEngine.Mathf.Round(UnityEngine.Time.timeSinceLevelLoad) <= 3))
        {
            playSkull(normalSkull);

            // rotateBottle runs every frame to move the bottle; wwait(1) is checked only once a
            // pick is held, and askQuestion returns at once unless that pick is still unasked.
            if (rotateBottle() && wwait(1))
                askQuestion();

            if (okButton)
            {
                if (true == UnityEngine.Input.GetButtonDown("Fire1"))
                {
                    // On PC the mouse position is tested; on iOS/Android each touch that begins
                    // this frame on the button is tested.
                    if (Set_Platform.platform_Web_PC == Set_Platform.platform)
                    {
                        if (okButton.guiTexture.HitTest(UnityEngine.Input.mousePosition, UnityEngine.Camera.main))
                        {
                            // Removes the popup objects that askQuestion created under these
                            // names; okPressed lets the next spin start and skullPlay stops the
                            // skull animation.
                            UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("askTable"));
                            UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Question"));
                            UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("okButton"));

                            if (UnityEngine.GameObject.Find("Skull"))
                                UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Skull"));

                            okPressed = true;
                            skullPlay = false;

                            if (cloneDevilLaugh)
                                UnityEngine.Object.Destroy(cloneDevilLaugh);
                        }
                    }
                    else
                    if (Set_Platform.platform_IOS_Android == Set_Platform.platform)
                    {
                        int i = 0;
                        UnityEngine.Touch[] touches = UnityEngine.Input.touches;
                        int touchCount = touches.Length;
                        while (i < touchCount)
                        {
                            UnityEngine.Touch touch = touches[i];
                            if (UnityEngine.TouchPhase.Began == touch.phase && !(UnityEngine.TouchPhase.Ended == touch.phase) && !(UnityEngine.TouchPhase.Canceled == touch.phase) && okButton.guiTexture.HitTest(touch.position, UnityEngine.Camera.main))
                            {
                                UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("askTable"));
                                UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Question"));
                                UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("okButton"));

                                if (UnityEngine.GameObject.Find("Skull"))
                                    UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Skull"));

                                okPressed = true;
                                skullPlay = false;

                                if (cloneDevilLaugh)
                                    UnityEngine.Object.Destroy(cloneDevilLaugh);
                            }
                            i++;
                        }

                    }
                }
            }
        }
        else
        {

            // The intro moves a blue highlight one seat every 0.1 s for userCounter + personStop
            // steps: one full lap, then on to the first asker. With 4 players and personStop 3,
            // the last step has cntrForColoring 6, and 6 % 4 = 2 lights seat 2, the seat set as
            // asker below.
            if (cntrForColoring < EnterUser.userCounter + personStop && !(UnityEngine.Time.time <= timeHolder + 0.1f))
            {
                // When sound is on, the turning sound restarts at each step; when it is off, the
                // sound is removed.
                if (clickControl.allowSound)
                {
                    if (cloneTurning)
                    {
                        UnityEngine.Object.Destroy(cloneTurning);
                        cloneTurning = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(turning,
                            UnityEngine.GameObject.Find("soundListener").transform.position, UnityEngine.GameObject.Find("soundListener").transform.rotation);
                    }
                    else
                        cloneTurning = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(turning,
                            UnityEngine.GameObject.Find("soundListener").transform.position, UnityEngine.GameObject.Find("soundListener").transform.rotation);
                }
                else
                    if (cloneTurning)
                        UnityEngine.Object.Destroy(cloneTurning);

                // The previous seat goes back to green and the current one turns blue; at index 0
                // the previous seat is the last one, userCounter - 1.
                if (0 < cntrForColoring % EnterUser.userCounter)
                {
                    txtArray[cntrForColoring % EnterUser.userCounter - 1].material.color = UnityEngine.Color.green;
                    txtArray[cntrForColoring % EnterUser.userCounter].material.color = UnityEngine.Color.blue;
                }
                else
                {
                    txtArray[EnterUser.userCounter - 1].material.color = UnityEngine.Color.green;
                    txtArray[0].material.color = UnityEngine.Color.blue;
                }

                timeHolder = UnityEngine.Time.time;
                cntrForColoring++;
            }

            // personStop is one-based, so seat personStop - 1 is the asker; it is set on every
            // intro frame.
            asker = userGameArray[personStop - 1];
        }
    }

    /// <summary>
    /// Starts a spin from swipe or arrow-key input and turns and slows the bottle each frame. When
    /// its speed has nearly died, it picks the seat nearest bottleRota. Returns foundClose, which
    /// stays true from the pick until the next spin.
    /// </summary>
    public virtual bool rotateBottle()
    {

        if (Set_Platform.platform_IOS_Android == Set_Platform.platform)
        {
            int i = 0;
            UnityEngine.Touch[] touches = UnityEngine.Input.touches;
            int touchCount = touches.Length;
            while (i < touchCount)
            {
                UnityEngine.Touch touch = touches[i];
                // Only a moving touch can start a spin, and only when no spin is running, the last
                // question was closed and passiveMode is off.
                if (touch.phase == UnityEngine.TouchPhase.Moved && turnBottle == false && okPressed && !passiveMode)
                {
                    // A swipe must move more than 20 pixels in one frame. Its direction and the
                    // screen half it is on set the turn, so the bottle follows the finger: 40 px
                    // right in the lower half gives bottleSpeed -20 and dragSpeed 10.
                    if (20 < touch.deltaPosition.x)
                    {
                        turnBottle = true;
                        if (touch.position.y < UnityEngine.Screen.height / 2)
                        {
                            dragSpeed = 10;
                            bottleSpeed = (-touch.deltaPosition.x) / 2;
                        }
                        else
                        {
                            dragSpeed = -10;
                            bottleSpeed = touch.deltaPosition.x / 2;
                        }
                        foundClose = false;
                        skullPlay = false;

                        if (clickControl.allowSound)
                        {
                            if (cloneTurningBottle)
                            {
                                UnityEngine.Object.Destroy(cloneTurningBottle);
                                cloneTurningBottle = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(turningBottle,
                                UnityEngine.GameObject.Find("soundListener").transform.position, UnityEngine.GameObject.Find("soundListener").transform.rotation);
                            }
                            else
                                cloneTurningBottle = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(turningBottle,
                        UnityEngine.GameObject.Find("soundListener").transform.position, UnityEngine.GameObject.Find("soundListener").transform.rotation);
                        }
                        else
                            if (cloneTurningBottle)
                                UnityEngine.Object.Destroy(cloneTurningBottle);

                        // forfeitName is set only after a pick, so from the second spin on, the
                        // seat picked last time becomes the asker and turns blue while all other
                        // names go green.
                        if (forfeitName)
                        {
                            if (temp)
                                asker = temp;

                            forfeitName.material.color = UnityEngine.Color.blue;

                            int cntr4 = 0;
                            while (cntr4 < EnterUser.userCounter)
                            {

                                if (userGameArray[cntr4] != asker)
                                    txtArray[cntr4].material.color = UnityEngine.Color.green;

                                cntr4++;
                            }
                        }
                    }
                    else
                        if (-20 > touch.deltaPosition.x)
                        {
                            turnBottle = true;
                            // Mirror of the right swipe: 40 px left in the upper half gives
                            // bottleSpeed -20 and dragSpeed 10.
                            if (touch.position.y >= UnityEngine.Screen.height / 2)
                            {
                                dragSpeed = 10;
                                bottleSpeed = touch.deltaPosition.x / 2;
                            }
                            else
                            {
                                dragSpeed = -10;
                                bottleSpeed = (-touch.deltaPosition.x) / 2;
                            }


                            foundClose = false;
                            skullPlay = false;

                            if (clickControl.allowSound)
                            {
                                if (cloneTurningBottle)
                                {
                                    UnityEngine.Object.Destroy(cloneTurningBottle);
                                    cloneTurningBottle = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(turningBottle,
                                    UnityEngine.GameObject.Find("soundListener").transform.position, UnityEngine.GameObject.Find("soundListener").transform.rotation);
                                }
                                else
                                    cloneTurningBottle = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(turningBottle,
                            UnityEngine.GameObject.Find("soundListener").transform.position, UnityEngine.GameObject.Find("soundListener").transform.rotation);
                            }
                            else
                                if (cloneTurningBottle)
                                    UnityEngine.Object.Destroy(cloneTurningBottle);

                            if (forfeitName)
                            {
                                if (temp)
                                    asker = temp;

                                forfeitName.material.color = UnityEngine.Color.blue;

                                int cntr4 = 0;
                                while (cntr4 < EnterUser.userCounter)
                                {

                                    if (userGameArray[cntr4] != asker)
                                        txtArray[cntr4].material.color = UnityEngine.Color.green;

                                    cntr4++;
                                }
                            }
                        }
                }
                i++;
            }
        }
        else
        {
            // PC
            if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.RightArrow) && turnBottle == false && okPressed && !passiveMode)
            {
                turnBottle = true;
                // The int overload of Random.Range excludes 20, so the right arrow starts the
                // bottle at 5 to 19 degrees per frame, slowed by 5 per second.
                bottleSpeed = UnityEngine.Random.Range(5, 20);
                dragSpeed = -5;
                foundClose = false;
                skullPlay = false;

                if (clickControl.allowSound)
                {
                    if (cloneTurningBottle)
                    {
                        UnityEngine.Object.Destroy(cloneTurningBottle);
                        cloneTurningBottle = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(turningBottle,
                            UnityEngine.GameObject.Find("soundListener").transform.position, UnityEngine.GameObject.Find("soundListener").transform.rotation);
                    }
                    else
                        cloneTurningBottle = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(turningBottle,
                            UnityEngine.GameObject.Find("soundListener").transform.position, UnityEngine.GameObject.Find("soundListener").transform.rotation);
                }
                else
                    if (cloneTurningBottle)
                        UnityEngine.Object.Destroy(cloneTurningBottle);

                if (forfeitName)
                {
                    if (temp)
                        asker = temp;

                    forfeitName.material.color = UnityEngine.Color.blue;

                    int cntr4 = 0;
                    while (cntr4 < EnterUser.userCounter)
                    {

                        if (userGameArray[cntr4] != asker)
                            txtArray[cntr4].material.color = UnityEngine.Color.green;

                        cntr4++;
                    }
                }
            }

            if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.LeftArrow) && turnBottle == false && okPressed && !passiveMode)
            {

                turnBottle = true;
                // The left arrow mirrors this with a negative speed and a positive drag.
                bottleSpeed = -UnityEngine.Random.Range(5, 20);
                dragSpeed = 5;
                foundClose = false;
                skullPlay = false;

                if (clickControl.allowSound)
                {
                    if (cloneTurningBottle)
                    {
                        UnityEngine.Object.Destroy(cloneTurningBottle);
                        cloneTurningBottle = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(turningBottle,
                            UnityEngine.GameObject.Find("soundListener").transform.position, UnityEngine.GameObject.Find("soundListener").transform.rotation);
                    }
                    else
                        cloneTurningBottle = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(turningBottle,
                            UnityEngine.GameObject.Find("soundListener").transform.position, UnityEngine.GameObject.Find("soundListener").transform.rotation);
                }
                else
                    if (cloneTurningBottle)
                        UnityEngine.Object.Destroy(cloneTurningBottle);

                if (forfeitName)
                {
                    if (temp)
                        asker = temp;

                    forfeitName.material.color = UnityEngine.Color.blue;

                    int cntr4 = 0;
                    while (cntr4 < EnterUser.userCounter)
                    {

                        if (userGameArray[cntr4] != asker)
                            txtArray[cntr4].material.color = UnityEngine.Color.green;

                        cntr4++;
                    }
                }
            }
        }

        if (turnBottle == true)
        {
            // Turning the sound off during a spin removes the bottle sound at once.
            if (!clickControl.allowSound)
                if (cloneTurningBottle)
                    UnityEngine.Object.Destroy(cloneTurningBottle);

            // bottleSpeed is applied per frame, while the drag below changes it per second through
            // deltaTime.
            bottle.transform.Rotate(0, 0, bottleSpeed);

            // The spin ends when the speed has reached or crossed zero; with dragSpeed 10 and
            // bottleSpeed -20 that takes about 2 seconds.
            if (0 < dragSpeed)
            {
                if (0 <= bottleSpeed)
                    turnBottle = false;
                else
                    bottleSpeed += dragSpeed * UnityEngine.Time.deltaTime;
            }
            else
                if (0 >= bottleSpeed)
                    turnBottle = false;
                else
                    bottleSpeed += dragSpeed * UnityEngine.Time.deltaTime;
        }

        // A pick happens only once per spin, while the speed is inside (-0.5, 0.5) but not exactly
        // 0; excluding 0 keeps the starting speed of 0 from picking before any spin.
        if (bottleSpeed <= -0.5f || bottleSpeed >= 0.5f || foundClose || 0 == bottleSpeed)
        {
        }
        else
        {
            if (cloneTurningBottle)
                UnityEngine.Object.Destroy(cloneTurningBottle);

            // Searches for the seat nearest bottleRota, starting from seat 0; because of <=, a
            // later seat wins a tie. The winner's name text and gender are kept for the question.
            temp = userGameArray[0];

            int cntr = 0;

            for (; cntr < EnterUser.userCounter; cntr++)
            {
                // All names except the asker's return to green and to normal style.
                if (userGameArray[cntr] != asker)
                    txtArray[cntr].material.color = UnityEngine.Color.green;

                txtArray[cntr].fontStyle = UnityEngine.FontStyle.Normal;

                if (UnityEngine.Vector3.Distance(bottleRota.transform.position, userGameArray[cntr].transform.position) <= UnityEngine.Vector3.Distance(bottleRota.transform.position, temp.transform.position))
                {
                    temp = userGameArray[cntr];
                    forfeitName = txtArray[cntr];

                    gender = EnterUser.USERINFORMATION[cntr, 1];
                }
            }

            if (temp == asker)
                isSame = true;
            else
                isSame = false;

            forfeitName.material.color = UnityEngine.Color.red;

            // Snaps the bottle to exactly the picked seat's angle, angleUser times its index; with
            // 4 players, seat 3 gives 270 degrees, matching where Start placed it.
            float cftAngle = angleUser * UnityScript.Lang.UnityBuiltins.parseFloat(temp.transform.name);
            UnityEngine.Vector3 fAngle = bottle.transform.eulerAngles;
            fAngle.z = cftAngle;
            bottle.transform.eulerAngles = fAngle;

            chosen = temp.transform;

            answerkey = cntr;

            // foundClose blocks another pick this spin, the new timeHolder starts the one-second
            // wait in Update, and asked = false lets askQuestion run once.
            foundClose = true;

            timeHolder = UnityEngine.Time.time;

            asked = false;

            if (clickControl.allowSound)
            {
                if (cloneFound)
                {
                    UnityEngine.Object.Destroy(cloneFound);
                    cloneFound = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(foundClosest,
                        UnityEngine.GameObject.Find("soundListener").transform.position, UnityEngine.GameObject.Find("soundListener").transform.rotation);
                }
                else
                    cloneFound = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(foundClosest,
                UnityEngine.GameObject.Find("soundListener").transform.position, UnityEngine.GameObject.Find("soundListener").transform.rotation);
            }
            else
                if (cloneFound)
                    UnityEngine.Object.Destroy(cloneFound);
        }

        return foundClose;

    }

    /// <summary>
    /// While a hard question's skull shows, steps its texture through the first three loaded fire
    /// frames, one step every 0.1 s; only the normalSkull type animates.
    /// </summary>
    public virtual void playSkull(int type)
    {

        if (skullPlay)
            if (normalSkull == type)
            {
                if (UnityEngine.GameObject.Find("Skull"))
                {
                    skullPlace.texture = (UnityEngine.Texture)fireSkulls[skullFrame % 3];

                    if (!(UnityEngine.Time.time <= timeHolder + 0.1f))
                    {
                        skullFrame++;
                        timeHolder = UnityEngine.Time.time;
                    }
                }
            }
    }

    /// <summary>
    /// Returns true once more than s seconds have passed since timeHolder; Update uses it with s =
    /// 1 after a pick.
    /// </summary>
    public virtual bool wwait(float s)
    {

        if (UnityEngine.Time.time <= timeHolder + s)
            return false;
        else
            return true;

    }

    /// <summary>
    /// Picks the difficulty of the next question from how many have been drawn. Counts 1 to 19 are
    /// stage 1, 20 to 40 stage 2, 41 to 60 stage 3 and later ones stage 4, each with its own easy,
    /// medium and hard weights for arrange_Ranges.
    /// </summary>
    public virtual int setRate()
    {

        int part = 0;

        int stage;

        if (questionCounter < 20)
            stage = 1;
        else
        if (questionCounter >= 20 && questionCounter <= 40)
            stage = 2;
        else
        if (questionCounter > 40 && questionCounter <= 60)
            stage = 3;
        else
            stage = 4;

        // The counter grows only through this call, which askQuestion makes when assignMode.mode
        // is not 2.
        questionCounter++;
        if (stage == 1)
            part = arrange_Ranges(70, 30, 0);
        else
            if (stage == 2)
                part = arrange_Ranges(40, 40, 20);
            else
                if (stage == 3)
                    part = arrange_Ranges(20, 40, 40);
                else
                    if (stage == 4)
                        part = arrange_Ranges(10, 30, 60);

        return part;
    }

    /// <summary>
    /// Draws an integer from 0 to 99 and returns 1 (easy), 2 (medium) or 3 (hard) by cumulative
    /// ranges.
    /// </summary>
    public virtual int arrange_Ranges(int eR /* easy Rate */, int mR /* Medium Rate */, int hR /* Hard Rate */)
    {

        int draw = UnityEngine.Random.Range(0, 100);

        int difficulty;

        // Because the test is <=, easy covers 0 to eR, one value more than eR: with (10, 30, 60)
        // easy is 0–10 (11 values), medium 11–40 (30) and hard 41–99 (59); with (70, 30, 0) hard
        // never comes.
        if (draw <= eR)
            difficulty = 1;
        else
        if (draw > eR && draw <= eR+mR)
            difficulty = 2;
        else
            difficulty = 3;

        return difficulty;
    }
}
