/*
 * Runs the second page of a three-question arithmetic quiz. Awake draws random operands, writes
 * each question, and puts the correct result in one of its two option labels with a random number
 * in the other. Each Answer_Question method handles a tap on one of its question's two buttons: it
 * colours the button green or red, adds to the shared static MathsHomeWork.Score on a match, and
 * locks both buttons. A per-page count enables OK when it reaches 3, and OK_Btn turns the combined
 * score into a comment, resets the score and swaps pages.
 */
using UnityEngine;
using UnityEngine.UI;

public class MathsHomeWork2 : MonoBehaviour
{
    public Text Question1;
    public Text Question2;
    public Text Question3;
    public Text Option1;
    public Text Option2;
    public Text Option3;
    public Text Option4;
    public Text Option5;
    public Text Option6;
    public Text score;
    /// <summary>
    /// Receives the message that OK_Btn picks from the combined score.
    /// </summary>
    public Text Comments;

    int num1;
    int num2;
    int option;
    int Correct1;
    int Correct2;
    int Correct3;

    /// <summary>
    /// Counts the questions answered on this page. OK becomes interactable at 3, which needs all
    /// three questions, because each handler disables its own pair of buttons.
    /// </summary>
    int count;
    /// <summary>
    /// OK_Btn hides ScoreBoard and Prev_Page when it shows Next_Page.
    /// </summary>
    public GameObject Prev_Page, Next_Page, ScoreBoard;

    public Button Ans1, Ans2, Ans3, Ans4, Ans5, Ans6, OK;

    void Awake()
    {
        //window is open
        num1 = Random.Range(1, 100);
        num2 = Random.Range(1, 100);
        // The int overload of Random.Range excludes its maximum, so option is 4 or 5 here. With 4
        // the correct product goes in Option1; otherwise it goes in Option2 and Option1 gets a
        // random number from 1 to 99.
        option = Random.Range(4, 6);
        //*********************** Question 1 *********************************
        Question1.text = num1.ToString() + " * " + num2.ToString() + " = ";
        // Both operands are from 1 to 99, so the product is at most 9801, e.g. 12 * 34 = 408.
        Correct1 = num1 * num2;

        if (option == 4) //options come at 1 position
        {
            Option1.text = Correct1.ToString();
            Option2.text = Random.Range(1, 100).ToString();
        }
        if (option == 5 || option == 6) //options come at 2 position
        {
            Option2.text = Correct1.ToString();
            Option1.text = Random.Range(1, 100).ToString();
        }


        //*********************** Question 2 *********************************
        num1 = Random.Range(1, 100);
        num2 = Random.Range(1, 100);

        // Draws 1 or 2: 1 puts the product in Option4, 2 puts it in Option3.
        option = Random.Range(1, 3);

        Question2.text = num1.ToString() + " * " + num2.ToString() + " = ";
        Correct2 = num1 * num2;

        if (option == 1) //options come at 1 position
        {
            Option4.text = Correct2.ToString();
            Option3.text = Random.Range(1, 100).ToString();
        }

        if (option == 2 || option == 3) //options come at 2 position
        {
            Option3.text = Correct2.ToString();
            Option4.text = Random.Range(1, 100).ToString();
        }


        //*********************** Question 3 *********************************
        num1 = Random.Range(1, 1000);
        num2 = Random.Range(1, 1000);
        // Draws 2 or 3: 2 puts the difference in Option5, 3 puts it in Option6.
        option = Random.Range(2, 4);

        Question3.text = num1.ToString() + " - " + num2.ToString() + " = ";
        // Operands go up to 999 and are not ordered, so the answer can be negative, e.g. 120 - 450
        // = -330.
        Correct3 = num1 - num2;

        if (option == 2) //options come at 1 position
        {
            Option5.text = Correct3.ToString();
            Option6.text = Random.Range(1, 1000).ToString();
        }

        if (option == 3 || option == 4) //options come at 2 position
        {
            Option6.text = Correct3.ToString();
            Option5.text = Random.Range(1, 1000).ToString();
        }
    }

    /// <summary>
    /// val names the button that was tapped: 1 for Ans1, 2 for Ans2. Any other value scores nothing
    /// but still locks both buttons and counts the question.
    /// </summary>
    public void Answer_Question1(int val)
    {
        string selectedAns;
        if (val == 1)//if first option selected
        {
            // Compares the label text of the button's first child with Correct1.ToString(). A
            // match therefore needs that label to hold exactly the digits Awake wrote.
            selectedAns = Ans1.transform.GetChild(0).GetComponent<Text>().text;

            if (selectedAns == Correct1.ToString())//if first option selected is correct
            {
                Ans1.GetComponent<Image>().color = Color.green;
                // Score is a static on MathsHomeWork, so the points from the first quiz page are
                // still there and this page adds to the same total.
                MathsHomeWork.Score++;
                score.text = MathsHomeWork.Score.ToString();

            }
            else//if first option selected is incorrect
            {
                Ans1.GetComponent<Image>().color = Color.red;
            }
        }
        else if (val == 2)//if second option selected
        {
            selectedAns = Ans2.transform.GetChild(0).GetComponent<Text>().text;

            if (selectedAns == Correct1.ToString())//if second option selected is correct
            {
                Ans2.GetComponent<Image>().color = Color.green;
                MathsHomeWork.Score++;
                score.text = MathsHomeWork.Score.ToString();

            }
            else//if second option selected is incorrect
            {
                Ans2.GetComponent<Image>().color = Color.red;
            }
        }

        // Locking both buttons after any answer stops the question from being scored twice.
        Ans1.interactable = false;
        Ans2.interactable = false;
        count++;
        if (count == 3)
        {
            OK.interactable = true;
        }
    }

    /// <summary>
    /// Same flow as Answer_Question1, but with Ans3 and Ans4 checked against Correct2.
    /// </summary>
    public void Answer_Question2(int val)
    {
        string selectedAns;
        if (val == 1)//if first option selected
        {
            selectedAns = Ans3.transform.GetChild(0).GetComponent<Text>().text;

            if (selectedAns == Correct2.ToString())//if first option selected is correct
            {
                Ans3.GetComponent<Image>().color = Color.green;
                MathsHomeWork.Score++;
                score.text = MathsHomeWork.Score.ToString();

            }
            else//if first option selected is incorrect
            {
                Ans3.GetComponent<Image>().color = Color.red;
            }
        }
        else if (val == 2)//if second option selected
        {
            selectedAns = Ans4.transform.GetChild(0).GetComponent<Text>().text;

            if (selectedAns == Correct2.ToString())//if second option selected is correct
            {
                Ans4.GetComponent<Image>().color = Color.green;
                MathsHomeWork.Score++;
                score.text = MathsHomeWork.Score.ToString();

            }
            else//if second option selected is incorrect
            {
                Ans4.GetComponent<Image>().color = Color.red;
            }
        }

        Ans3.interactable = false;
        Ans4.interactable = false;
        count++;
        if (count == 3)
        {
            OK.interactable = true;
        }
    }


    /// <summary>
    /// Same flow for the third question, with Ans5 and Ans6 checked against Correct3.
    /// </summary>
    public void Answer_Question3(int val)
    {
        string selectedAns;
        if (val == 1)//if first option selected
        {
            selectedAns = Ans5.transform.GetChild(0).GetComponent<Text>().text;

            if (selectedAns == Correct3.ToString())//if first option selected is correct
            {
                Ans5.GetComponent<Image>().color = Color.green;
                MathsHomeWork.Score++;
                score.text = MathsHomeWork.Score.ToString();

            }
            else//if first option selected is incorrect
            {
                Ans5.GetComponent<Image>().color = Color.red;
            }
        }
        else if (val == 2)//if second option selected
        {
            selectedAns = Ans6.transform.GetChild(0).GetComponent<Text>().text;

            if (selectedAns == Correct3.ToString())//if second option selected is correct
            {
                Ans6.GetComponent<Image>().color = Color.green;
                MathsHomeWork.Score++;
                score.text = MathsHomeWork.Score.ToString();

            }
            else//if second option selected is incorrect
            {
                Ans6.GetComponent<Image>().color = Color.red;
            }
        }

        Ans5.interactable = false;
        Ans6.interactable = false;
        count++;
        if (count == 3)
        {
            OK.interactable = true;
        }
    }

    public void OK_Btn()
    {
        // The total covers both pages, three questions each. A score from 0 to 3 gives the first
        // message, 4 or 5 the second, and 6 the third. Any other value leaves Comments unchanged.
        if (MathsHomeWork.Score <= 3)
        {
            Comments.text = "Your Result is not Satisfyng.You need to work hard.";
        }
        else if (MathsHomeWork.Score == 4 || MathsHomeWork.Score == 5)
        {
            Comments.text = "Congratulations you passed the IQ test.But still some hardwork is required.";
        }
        else if (MathsHomeWork.Score == 6)
        {
            Comments.text = "Congratulations you passed the IQ test.Well done for such an amazing performace.";
        }
        // Resets the shared score after the message is chosen, so the next run of the quiz starts
        // from 0.
        MathsHomeWork.Score = 0;
        ScoreBoard.SetActive(false);
        Next_Page.SetActive(true);
        Prev_Page.SetActive(false);
    }
}
