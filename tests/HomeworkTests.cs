/*
 * Builds a homework page by hand through reflection, with question texts, six answer buttons each
 * holding its option text as child 0, and an OK button, then clicks answers. The tests check the
 * button colours, the locking of each question's pair of buttons, the static MathsHomeWork.Score
 * and the move to the next page. Answer reads the question text and the option texts to find the
 * right or wrong button, so the checks hold whatever numbers the scripts generate.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class HomeworkTests
{
    // The homework page as the scripts read it: each answer button's child 0 is its option text.
    static T MathsPage<T>(out GameObject page) where T : MonoBehaviour, new()
    {
        Game.Reset();
        page = Scenes.Make("Prev_Page");
        var homework = page.AddComponent<T>();
        var type = typeof(T);
        foreach (var text in new[] { "Question1", "Question2", "Question3", "score", "Comments" })
            type.GetField(text)?.SetValue(homework, Scenes.MakeText(text, page));
        for (int i = 1; i <= 6; i++)
        {
            // Buttons pair up per question: for i = 1..6, (i + 1) / 2 gives 1,1,2,2,3,3 and 2 - i
            // % 2 gives option 1,2,1,2. So Ans3 calls Answer_Question2(1) and Ans4 calls
            // Answer_Question2(2).
            var answer = type.GetMethod("Answer_Question" + (i + 1) / 2);
            var option = 2 - i % 2;
            // answer and option are declared inside the loop, so each click handler keeps its own
            // pair of values, not the last iteration's.
            var button = Scenes.MakeButton("Ans" + i, page, () => answer.Invoke(homework, new object[] { option }));
            type.GetField("Ans" + i).SetValue(homework, button);
            type.GetField("Option" + i).SetValue(homework, Scenes.MakeText("Option" + i, button.gameObject));
        }
        var ok = Scenes.MakeButton("OK", page, () => type.GetMethod("OK_Btn").Invoke(homework, null));
        ok.interactable = false;
        type.GetField("OK").SetValue(homework, ok);
        type.GetField("Prev_Page").SetValue(homework, page);
        type.GetField("Next_Page").SetValue(homework, Scenes.Make("Next_Page", null, false));
        type.GetField("ScoreBoard")?.SetValue(homework, Scenes.Make("ScoreBoard"));
        // One frame runs Awake and Start, which fill in the questions and options that Answer
        // reads.
        Engine.Frame(1 / 60f);
        return homework;
    }

    static int Solve(string question)
    {
        var parts = question.Split(' ');
        int a = int.Parse(parts[0]), b = int.Parse(parts[2]);
        // Takes questions of the form "a op b" split on spaces, e.g. "7 - 3" gives 4. Any operator
        // other than + or - is treated as a multiply.
        return parts[1] == "+" ? a + b : parts[1] == "-" ? a - b : a * b;
    }

    // The answer button of a question (1-3) whose option is right, or wrong.
    static string Answer(GameObject page, int question, bool right)
    {
        var correct = Solve(Game.Active("Question" + question).GetComponent<Text>().text).ToString();
        // Question q owns Ans(2q - 1) and Ans(2q). For q = 2 these are Ans3 and Ans4, and the
        // second is returned whenever the first doesn't match what is asked. One of the pair is
        // taken to hold the right answer.
        var first = "Ans" + (question * 2 - 1);
        var firstIsRight = Game.Active(first).transform.GetChild(0).GetComponent<Text>().text == correct;
        return firstIsRight == right ? first : "Ans" + question * 2;
    }

    [Fact]
    public void Maths_answers_turn_green_or_red_lock_their_question_and_open_ok_after_the_third()
    {
        var homework = MathsPage<MathsHomeWork>(out var page);
        var right = Answer(page, 1, true);
        Game.Run("click " + right);
        Assert.Equal(Color.green, Game.Active(right).GetComponent<Image>().color);
        Assert.Equal("1", homework.score.text);
        Assert.False(homework.Ans1.interactable);
        // A right answer also locks the other button of the same question.
        Assert.False(homework.Ans2.interactable);

        var wrong = Answer(page, 2, false);
        Game.Run("click " + wrong);
        Assert.Equal(Color.red, Game.Active(wrong).GetComponent<Image>().color);
        Assert.False(homework.Ans3.interactable || homework.Ans4.interactable);
        Assert.Equal(1, MathsHomeWork.Score);
        // OK stays locked until all three questions have an answer.
        Assert.False(homework.OK.interactable);

        Game.Run("click " + Answer(page, 3, true), "click OK");
        // Two right answers out of three give a Score of 2.
        Assert.Equal(2, MathsHomeWork.Score);
        Assert.False(page.activeSelf);
        Assert.True(homework.Next_Page.activeSelf);
    }

    [Theory]
    [InlineData(3, true, "Congratulations you passed the IQ test.Well done for such an amazing performace.")]
    [InlineData(2, true, "Congratulations you passed the IQ test.But still some hardwork is required.")]
    [InlineData(0, false, "Your Result is not Satisfyng.You need to work hard.")]
    public void Maths2_ok_comments_on_the_score_of_both_pages(int firstPageScore, bool right, string comment)
    {
        var homework = MathsPage<MathsHomeWork2>(out var page);
        MathsHomeWork.Score = firstPageScore;
        // The comment depends on the sum of both pages: 3 + 3 = 6, 2 + 3 = 5 and 0 + 0 = 0 for the
        // three cases.
        for (int question = 1; question <= 3; question++) Game.Run("click " + Answer(page, question, right));
        Game.Run("click OK");
        Assert.Equal(comment, homework.Comments.text);
        // OK on the second page resets the static Score to 0.
        Assert.Equal(0, MathsHomeWork.Score);
        Assert.False(homework.ScoreBoard.activeSelf);
        Assert.False(page.activeSelf);
    }

    [Fact]
    public void English_fruit_answers_are_checked_per_question()
    {
        Game.Reset();
        var page = Scenes.Make("Prev_Page");
        var homework = page.AddComponent<EnglishHomeWork>();
        homework.Prev_Page = page;
        Action<string>[] options = { homework.Option1, homework.Option2, homework.Option3, homework.Option4, homework.Option5, homework.Option6 };
        var fruits = new[] { "Apple", "Banana", "Grapes", "Mango", "Orange", "Strawberry" };
        var buttons = new Button[6];
        for (int i = 0; i < 6; i++)
        {
            var option = options[i];
            var fruit = fruits[i];
            // Each option method is given its fruit name, in order: Ans1 gets Apple, and so on
            // through Ans6, which gets Strawberry.
            buttons[i] = Scenes.MakeButton("Ans" + (i + 1), page, () => option(fruit));
        }
        (homework.Ans1, homework.Ans2, homework.Ans3, homework.Ans4, homework.Ans5, homework.Ans6) =
            (buttons[0], buttons[1], buttons[2], buttons[3], buttons[4], buttons[5]);
        homework.OK = Scenes.MakeButton("OK", page, homework.OK_Btn);
        homework.OK.interactable = false;
        Engine.Frame(1 / 60f);

        Game.Run("click Ans1", "click Ans2", "click Ans3");
        Assert.Equal(Color.green, homework.Ans1.GetComponent<Image>().color);
        // Ans2 was clicked after Ans1 yet stays white, so the right answer on Ans1 locked its pair
        // before the click.
        Assert.Equal(Color.white, homework.Ans2.GetComponent<Image>().color);
        Assert.Equal(Color.red, homework.Ans3.GetComponent<Image>().color);
        Assert.False(homework.Ans4.interactable);
        // OK stays locked while the third pair, Ans5 and Ans6, has no answer.
        Assert.False(homework.OK.interactable);
        Game.Run("click Ans6", "click OK");
        Assert.Equal(Color.green, homework.Ans6.GetComponent<Image>().color);
        Assert.False(page.activeSelf);
    }
}
