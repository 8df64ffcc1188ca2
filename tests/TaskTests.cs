/*
 * Tests for the maid, dad and mom task chains and their conversation scripts build each script
 * with Game.Build and drive it by "enter" and "wait" commands or by direct button calls. Most
 * triggers are checked in time slices after entry. At 0.7 s the collider is off and the next
 * trigger on. About 0.3 s later the conversation camera or talking model shows, and after a
 * further delay the footprints and next item appear. Conversation scripts take a Conversation_Text
 * array: each OK_Clicked shows the next line, and the click after the last one opens Next_Task and
 * hides the conversation object.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TaskTests
{
    static bool On(GameObject go) => go.activeSelf;

    [Fact]
    public void Maid_is_hired_talks_swaps_with_the_player_to_collect_and_carries_her_basket()
    {
        Game.Reset();
        var selection = Game.Build<MaidSelectionCanvas>();
        // Next and Prev flip between the two maid profiles, and each button hides itself at its
        // end of the two-profile list.
        selection.NextClicked();
        Assert.True(On(selection.Maid2_Profile) && On(selection.PrevButton));
        Assert.False(On(selection.Maid1_Profile) || On(selection.NextButton));
        selection.PrevClicked();
        Assert.True(On(selection.Maid1_Profile) && On(selection.NextButton));
        Assert.False(On(selection.Maid2_Profile) || On(selection.PrevButton));
        selection.MaidSelection_Canvas.SetActive(true);
        // Hiring maid 1 saves Maid as 1, opens the next trigger and closes the selection canvas.
        selection.Hire_Maid(1);
        Assert.Equal(1, PlayerPrefs.GetInt("Maid"));
        Assert.True(On(selection.NextTrigger));
        Assert.False(On(selection.MaidSelection_Canvas));

        Game.Player();
        var tasking = Game.Build<MaidTasking>();
        // At 0.7 s the collider is off and the next trigger on, but the talking maid at index 1
        // and the conversation camera appear only by 1.0 s, and the footprints and item by 1.3 s.
        Game.Run("enter MaidTasking", "wait 0.7");
        Assert.False(tasking.GetComponent<BoxCollider>().enabled);
        Assert.True(On(tasking.Next_Trigger));
        Assert.False(On(tasking.Maid_Talking[1]));
        Game.Run("wait 0.3");
        Assert.True(On(tasking.Conversation_Cam) && On(tasking.Maid_Talking[1]));
        Assert.False(On(tasking.Maid_Talking[0]) || On(tasking.Footpair));
        Game.Run("wait 0.3");
        Assert.True(On(tasking.Footpair) && On(tasking.Itemtoshow));

        // Entering puts the maid at the player's position, here (3, 0, 4), at once. By 0.7 s the
        // active models are swapped, and 7 s later the player returns with the next footprints.
        var trash = Game.Build<CollectingTrash>();
        trash.Player[1].SetActive(true);
        trash.Player[1].transform.position = new Vector3(3, 0, 4);
        Game.Run("enter CollectingTrash");
        Assert.Equal(new Vector3(3, 0, 4), trash.Maid[1].transform.position);
        Game.Run("wait 0.7");
        Assert.True(On(trash.Maid[1]) && On(trash.Next_Trigger));
        Assert.False(On(trash.Player[1]) || On(trash.Maid[0]));
        Game.Run("wait 7");
        Assert.True(On(trash.Player[1]) && On(trash.Next_Footpair) && On(trash.Itemtoshow));
        Assert.False(On(trash.Maid[1]));

        var basketOn = Game.Build<ActiveTrash>();
        var basketOff = Game.Build<DeactiveTrash>();
        // Both basket triggers share one Maid_Basket array, so ActiveTrash showing index 1 and
        // DeactiveTrash hiding it act on the same objects.
        basketOff.Maid_Basket = basketOn.Maid_Basket;
        Game.Run("enter ActiveTrash");
        Assert.True(On(basketOn.Maid_Basket[1]));
        Assert.False(On(basketOn.Maid_Basket[0]));
        Game.Run("enter DeactiveTrash");
        Assert.False(On(basketOn.Maid_Basket[1]));

        var talk = Game.Build<Mini_Conversation_Maid>();
        talk.Conversation_Text = new[] { "Hello", "The trash" };
        talk.Idle_Person.SetActive(true);
        talk.Maid_Talking[1].SetActive(true);
        // The first frame shows line one and puts the talking model in place of the idle one; the
        // OK after the last line reverses that, also hiding the talking maid and the conversation,
        // and opens Next_Task.
        Game.Run("wait 0");
        Assert.Equal("Hello", talk.Text_Field.text);
        Assert.True(On(talk.Talking_Person));
        Assert.False(On(talk.Idle_Person));
        talk.OK_Clicked();
        Assert.Equal("The trash", talk.Text_Field.text);
        Assert.False(On(talk.Next_Task));
        talk.OK_Clicked();
        Assert.True(On(talk.Next_Task) && On(talk.Idle_Person));
        Assert.False(On(talk.Talking_Person) || On(talk.Maid_Talking[1]) || On(talk.gameObject));
    }

    [Fact]
    public void Dad_is_led_to_the_talk_pays_the_house_cheque_and_sits_down()
    {
        Game.Reset();
        Game.Player();
        var dealer = Game.Build<Dad_Tasking_Dealer>();
        dealer.cube.SetActive(true);
        dealer.prev_footsteps.SetActive(true);
        // Same timing as the maid trigger: at 0.7 s the collider, the cube and the previous
        // footprints are off, at 1.0 s the camera and talking dad show, and at 1.3 s the
        // footprints and item.
        Game.Run("enter Dad_Tasking_Dealer", "wait 0.7");
        Assert.False(dealer.GetComponent<BoxCollider>().enabled || On(dealer.cube) || On(dealer.prev_footsteps));
        Assert.True(On(dealer.Next_Trigger));
        Assert.False(On(dealer.Dad_Talking));
        Game.Run("wait 0.3");
        Assert.True(On(dealer.Conversation_Cam) && On(dealer.Dad_Talking));
        Assert.False(On(dealer.Footpair));
        Game.Run("wait 0.3");
        Assert.True(On(dealer.Footpair) && On(dealer.Itemtoshow));

        var pay = Game.Build<PayOrderCanvas>();
        pay.PayOrder_Canvas.SetActive(true);
        // The three wrong cheques leave Cheque_2 to Cheque_4 disabled and the canvas open, while
        // Cheque_1 stays enabled; only the house cheque closes the canvas.
        pay.Clickable_Cheque("car");
        pay.Clickable_Cheque("fee");
        pay.Clickable_Cheque("rent");
        Assert.False(pay.Cheque_2.interactable || pay.Cheque_3.interactable || pay.Cheque_4.interactable);
        Assert.True(pay.Cheque_1.interactable && On(pay.PayOrder_Canvas));
        pay.Clickable_Cheque("house");
        Assert.False(On(pay.PayOrder_Canvas));

        var talk = Game.Build<Mini_Conversation_SplitScreen>();
        talk.Conversation_Text = new[] { "Paid", "Well done" };
        talk.Husband_Sitting.SetActive(true);
        // During the split-screen talk the husband stands beside the seated wife, and the last OK
        // sits him down again as Next_Task opens.
        Game.Run("wait 0");
        Assert.Equal("Paid", talk.Text_Field.text);
        Assert.True(On(talk.Conversation_Camera) && On(talk.Husband_Standing) && On(talk.Wife_Sitting));
        Assert.False(On(talk.Husband_Sitting));
        talk.OK_Clicked();
        Assert.Equal("Well done", talk.Text_Field.text);
        talk.OK_Clicked();
        Assert.True(On(talk.Next_Task) && On(talk.Husband_Sitting));
        Assert.False(On(talk.Husband_Standing) || On(talk.Wife_Sitting) || On(talk.gameObject));
    }

    [Fact]
    public void Mom_walks_her_tasks_opens_the_homework_cooks_and_takes_the_office_bag()
    {
        Game.Reset();
        Game.Player();
        var task = Game.Build<MomTask>();
        task.Footpair.SetActive(true);
        // Entering hides the footprints at once; the collider is off by 0.7 s, but the next task
        // and footprints show only at 2.2 s in all.
        Game.Run("enter MomTask");
        Assert.False(On(task.Footpair));
        Game.Run("wait 0.7");
        Assert.False(task.GetComponent<BoxCollider>().enabled || On(task.next_task));
        Game.Run("wait 1.5");
        Assert.True(On(task.next_task) && On(task.next_footprints));

        var task1 = Game.Build<MomTask1>();
        task1.Itemtohide.SetActive(true);
        // Itemtohide stays until about 1.0 s, and the footprints and Itemtoshow appear by 2.2 s.
        Game.Run("enter MomTask1", "wait 0.7");
        Assert.True(On(task1.Next_Trigger) && On(task1.Itemtohide));
        Game.Run("wait 0.3");
        Assert.False(On(task1.Itemtohide) || On(task1.Footpair));
        Game.Run("wait 1.2");
        Assert.True(On(task1.Footpair) && On(task1.Itemtoshow));

        var homework = Game.Build<HomeWorkScript>();
        // The homework dialogue uses two boxes: the first shows on entry, the second replaces it
        // by 3.8 s, and at 6.8 s the homework canvas and next task open.
        Game.Run("enter HomeWorkScript");
        Assert.True(On(homework.Dialoguebox));
        Game.Run("wait 3.8");
        Assert.True(On(homework.Dialoguebox1));
        Assert.False(On(homework.Dialoguebox) || On(homework.HomeWork_Canavas));
        Game.Run("wait 3");
        Assert.True(On(homework.HomeWork_Canavas) && On(homework.next_task) && On(homework.next_footprints));
        Assert.False(On(homework.Dialoguebox1));

        var bbq = Game.Build<ActiveBBQ_Canvas>();
        bbq.prev_footPrints.SetActive(true);
        // The BBQ trigger acts on entry with no wait.
        Game.Run("enter ActiveBBQ_Canvas");
        Assert.True(On(bbq.bbqCanavs) && On(bbq.NextTask) && On(bbq.next_footPrints));
        Assert.False(On(bbq.prev_footPrints));

        var cooking = Game.Build<cookingItemClicked>();
        cooking.FoodItem2.AddComponent<Button>();
        cooking.plate.position = new Vector3(2, 0, 0);
        cooking.NextItem.interactable = false;
        // Clicking a food item disables its button. The asserted midpoint at 0.5 s, near x 1 and
        // scale 0.5, fits a move from the origin to the plate at (2, 0, 0) while shrinking to 0.
        // By 1.1 s the item sits on the plate at zero scale, the serving item and NextItem are
        // enabled, and the component has removed itself.
        cooking.FoodItem_Clicked("Bread");
        Assert.True(On(cooking.FoodItem2));
        Assert.False(cooking.FoodItem2.GetComponent<Button>().interactable);
        Game.Run("wait 0.5");
        Assert.InRange(cooking.FoodItem1.transform.position.x, 0.9f, 1.1f);
        Assert.InRange(cooking.FoodItem1.transform.localScale.x, 0.4f, 0.6f);
        Assert.False(On(cooking.ServingItem));
        Game.Run("wait 0.6");
        Assert.Equal(new Vector3(2, 0, 0), cooking.FoodItem1.transform.position);
        Assert.Equal(new Vector3(0, 0, 0), cooking.FoodItem1.transform.localScale);
        Assert.True(On(cooking.ServingItem) && cooking.NextItem.interactable);
        Assert.Null(cooking.GetComponent<cookingItemClicked>());

        var bags = Game.Build<bagSelectionCanvas>();
        bags.bagSelection_Canvas.SetActive(true);
        // School and shopping bags only disable themselves; the office bag opens the next trigger
        // and closes the canvas.
        bags.Clickable_Bag("school");
        bags.Clickable_Bag("shopping");
        Assert.False(bags.SchoolBag.interactable || bags.ShoppingBag.interactable || On(bags.Next_Trigger));
        bags.Clickable_Bag("office");
        Assert.True(On(bags.Next_Trigger));
        Assert.False(On(bags.bagSelection_Canvas));

        var talk = Game.Build<Mini_Conversation_Study>();
        // With a single line, the first OK already ends the conversation.
        talk.Conversation_Text = new[] { "Study time" };
        Game.Run("wait 0");
        Assert.Equal("Study time", talk.Text_Field.text);
        Assert.True(On(talk.Talking_Person));
        talk.OK_Clicked();
        Assert.True(On(talk.Next_Task));
        Assert.False(On(talk.Talking_Person) || On(talk.gameObject));
    }

    [Theory]
    [InlineData(1)]
    [InlineData(2)]
    public void Conversation_ends_with_the_talkers_off_on_level_1_and_the_family_sitting_up_on_level_2(int level)
    {
        // The level decides the ending. On level 1 the talking model shows during the talk and is
        // swapped back with the camera off. On level 2 a fade-in runs for about a second, after
        // which the sleeping family is replaced by the sitting one.
        GameplayTests.Level(level);
        var talk = Game.Build<Mini_Conversation_Script>();
        talk.Conversation_Text = new[] { "Hi", "Bye" };
        talk.Idle_Person.SetActive(true);
        talk.ConversationCam.SetActive(true);
        talk.characters_sleeping.SetActive(true);
        Game.Run("wait 0");
        Assert.Equal("Hi", talk.Text_Field.text);
        Assert.Equal(level == 1, On(talk.Talking_Person1));
        talk.OK_Clicked();
        Assert.Equal("Bye", talk.Text_Field.text);
        talk.OK_Clicked();
        Assert.True(On(talk.Next_Task));
        Assert.Equal(level == 1, On(talk.Idle_Person) && !On(talk.ConversationCam) && !On(talk.Talking_Person1));
        Assert.Equal(level == 2, On(talk.fadein));
        Game.Run("wait 1");
        Assert.False(On(talk.fadein) || On(talk.gameObject));
        Assert.Equal(level == 2, On(talk.characters_sitting) && !On(talk.characters_sleeping));
    }
}
