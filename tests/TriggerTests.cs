/*
 * Tests for the first-aid kit, the door, message and tutorial triggers, and the three ways the
 * level-3 story completes. Kit loads level 3 and gives the kit seven hidden item buttons with
 * target positions at (i, 1, 0), plus an Animation on each stain for the treatment checks. Level
 * success and failure are read from whether level_complete or level_fail is active.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TriggerTests
{
    static FirstAidKitScript Kit()
    {
        GameplayTests.Level(3);
        var kit = Game.Build<FirstAidKitScript>();
        kit.FirstAidKitButtons.AddComponent<Button>();
        kit.FirstAidKitButtons.SetActive(true);
        kit.FirstAidCanvas.SetActive(true);
        // Seven buttons and seven positions: the kit's toggle moves child i to position i, so
        // child 3 is expected at (3, 1, 0).
        kit.buttonsPosition = new GameObject[7];
        for (int i = 0; i < 7; i++)
        {
            Scenes.MakeButton("Item " + i, kit.FirstAidKitButtons, () => { }).gameObject.SetActive(false);
            kit.buttonsPosition[i] = Scenes.Make("Position " + i);
            kit.buttonsPosition[i].transform.position = new Vector3(i, 1, 0);
        }
        foreach (var stain in kit.StainObjects) stain.AddComponent<Animation>();
        return kit;
    }

    [Fact]
    public void First_aid_in_order_cotton_antiseptic_bandage_treats_the_leg_and_ok_opens_the_next_task()
    {
        var kit = Kit();
        var item3 = kit.FirstAidKitButtons.transform.GetChild(3).gameObject;
        // The kit button toggles: the first click shows the items at their positions within 0.4 s,
        // and the second hides them and returns them to the origin.
        kit.clickOnFirstAidKitButton();
        Game.Run("wait 0.4");
        Assert.True(item3.activeSelf);
        Assert.Equal(new Vector3(3, 1, 0), item3.transform.position);
        kit.clickOnFirstAidKitButton();
        Game.Run("wait 0.4");
        Assert.False(item3.activeSelf);
        Assert.Equal(new Vector3(0, 0, 0), item3.transform.position);

        // Cotton, Antiseptic and Bandage must come in this order, and each locks the kit button.
        // Cotton shows its potion and stain animation at 3.1 s and unlocks the kit by 7.1 s.
        // Antiseptic hides stain 0 and animates stain 1 by 7.1 s. Bandage hides stain 1 and shows
        // Ok by 1.1 s while the kit stays locked.
        kit.ClickOnItem("Cotton");
        Assert.True(kit.treatmentObjects[0].activeSelf);
        Assert.False(kit.FirstAidKitButtons.GetComponent<Button>().interactable);
        Game.Run("wait 3.1");
        Assert.True(kit.treatmentPoitions[0].activeSelf && kit.StainObjects[0].GetComponent<Animation>().isPlaying);
        Game.Run("wait 4");
        Assert.False(kit.treatmentPoitions[0].activeSelf);
        Assert.True(kit.FirstAidKitButtons.GetComponent<Button>().interactable);
        kit.ClickOnItem("Antiseptic");
        Game.Run("wait 7.1");
        Assert.True(kit.StainObjects[1].GetComponent<Animation>().isPlaying);
        Assert.False(kit.StainObjects[0].activeSelf || kit.Ok.activeSelf);
        kit.ClickOnItem("Bandage");
        Game.Run("wait 1.1");
        Assert.True(kit.Ok.activeSelf);
        Assert.False(kit.StainObjects[1].activeSelf || kit.Failed.activeSelf);
        Assert.False(kit.FirstAidKitButtons.GetComponent<Button>().interactable);

        // OK closes the canvas and opens the next task with its mini conversation.
        kit.OK();
        Assert.True(kit.NextTask.activeSelf && kit.MiniConversation.activeSelf);
        Assert.False(kit.FirstAidCanvas.activeSelf);
    }

    [Theory]
    [InlineData("Cotton Bandage")]
    [InlineData("Antiseptic")]
    [InlineData("Other")]
    public void First_aid_out_of_order_fails_the_level(string items)
    {
        var kit = Kit();
        foreach (var item in items.Split(' ')) kit.ClickOnItem(item);
        Assert.True(kit.Failed.activeSelf);
        Assert.False(kit.FirstAidKitButtons.GetComponent<Button>().interactable);
        Game.Run("wait 3.1");
        Assert.False(kit.FirstAidCanvas.activeSelf);
        Assert.NotNull(Game.Active("level_fail"));
    }

    [Fact]
    public void Door_opens_for_a_second_the_message_shows_once_and_the_tutorial_steps()
    {
        Game.Reset();
        Game.Player();
        var door = Game.Build<DoorTrigger>();
        door.door.AddComponent<BoxCollider>();
        var animator = door.door.AddComponent<Animator>();
        animator.enabled = false;
        // Entering starts the door animator and disables the door's collider, and the animator
        // stops again after a second.
        Game.Run("enter DoorTrigger");
        Assert.True(animator.enabled);
        Assert.False(door.door.GetComponent<BoxCollider>().enabled);
        Game.Run("wait 1");
        Assert.False(animator.enabled);

        var message = Game.Build<MessageHandlerScript>();
        message.msg = "Go to the kitchen";
        Game.Run("enter MessageHandlerScript");
        Assert.Equal("Go to the kitchen", message.msg_text.text);
        // The text is cleared before a second entry, which shows the message is written only once.
        message.msg_text.text = "";
        Game.Run("enter MessageHandlerScript");
        Assert.Equal("", message.msg_text.text);

        var step1 = Game.Build<Tutorial>();
        // Step1 hides the arrow and shows the hand; a second tutorial trigger sharing the same
        // hand and arrow hides both.
        step1.Step1 = true;
        step1.Arrow.SetActive(true);
        Game.Run("enter Tutorial");
        Assert.True(step1.Hand.activeSelf);
        Assert.False(step1.Arrow.activeSelf || step1.GetComponent<BoxCollider>().enabled);
        var step2 = Game.Build<Tutorial>();
        step2.gameObject.name = "Tutorial 2";
        (step2.Hand, step2.Arrow) = (step1.Hand, step1.Arrow);
        Game.Run("enter Tutorial 2");
        Assert.False(step1.Hand.activeSelf || step1.Arrow.activeSelf);
    }

    [Fact]
    public void Sleeping_the_kids_talk_and_the_call_each_complete_the_level()
    {
        GameplayTests.Level(3, 3);
        var sleep = Game.Build<SleepingScript>();
        sleep.Player.SetActive(true);
        // By 0.7 s the player is replaced by the sleeping mom under a one-second fade-in, and the
        // level completes between 3.6 s and 3.8 s, raising unlockLevel to 4.
        Game.Run("enter SleepingScript", "wait 0.7");
        Assert.True(sleep.fadein.activeSelf && sleep.Mom_Sleeping.activeSelf);
        Assert.False(sleep.Player.activeSelf);
        Game.Run("wait 1");
        Assert.False(sleep.fadein.activeSelf);
        Game.Run("wait 1.9");
        Assert.Null(Game.Active("level_complete"));
        Game.Run("wait 0.2");
        Assert.NotNull(Game.Active("level_complete"));
        Assert.Equal(4, PlayerPrefs.GetInt("unlockLevel"));

        GameplayTests.Level(3);
        var talk = Game.Build<Mini_conversation_Mom_Kids>();
        talk.Conversation_Text = new[] { "Good night" };
        talk.Talking_Person.transform.position = new Vector3(5, 0, 5);
        Game.Run("wait 0");
        Assert.Equal("Good night", talk.Text_Field.text);
        // OK moves the player to the talking person's position and hides the conversation, and the
        // level completes within 1.1 s.
        talk.OK_Clicked();
        Assert.Equal(new Vector3(5, 0, 5), talk.player.transform.position);
        Assert.False(talk.gameObject.activeSelf);
        Game.Run("wait 1.1");
        Assert.NotNull(Game.Active("level_complete"));

        var gsh = GameplayTests.Level(3);
        var call = Game.Build<Call_LevelComplete>();
        call.Canvas_Off.SetActive(true);
        gsh.gp_2.SetActive(true);
        // LevelCompleted hides its canvas and the handler's gp_2 at once, and the complete screen
        // follows within 1.1 s.
        call.LevelCompleted();
        Assert.False(call.Canvas_Off.activeSelf || gsh.gp_2.activeSelf);
        Game.Run("wait 1.1");
        Assert.NotNull(Game.Active("level_complete"));
    }
}
