/*
 * Plays the cafe orders through the host: a customer arrives and asks for one of three items, the
 * chosen item opens its order window, and each window's steps must be done in order before the
 * order counts and the customer is happy. Animation events are sent by hand with SendMessage,
 * Animator bools are read back through Flag, and progress lives in static fields on
 * CustomerController and the task controllers. Each scene helper therefore builds its objects,
 * calls OrderOpen and steps once before the first input.
 */
using UnityEngine;
using Xunit;

public class CafeTests : GameTest
{
	/// <summary>
	/// Tappable objects come from Box, whose objects carry the Collider2D the coffee tests toggle,
	/// and the rest from Obj; both get an Animator so Flag can read them.
	/// </summary>
	static GameObject Animated (string name, float x = 0, float y = 0, bool tappable = false)
	{
		var go = tappable ? Box (name, x, y) : Obj (name, x, y);
		go.AddComponent<Animator> ();
		return go;
	}

	static bool Flag (GameObject go, string name) { return go.GetComponent<Animator> ().GetBool (name); }

	// A customer who has arrived and ordered; the order window is open.
	static GameObject OrderingCustomer ()
	{
		var customer = Animated ("Customer");
		customer.AddComponent<CustomerController> ().home = Obj ("Home");
		customer.GetComponent<CustomerController> ().home.SetActive (false);
		return customer;
	}

	/// <summary>
	/// Sets the static state an open order expects: the customer still present and the order window
	/// open.
	/// </summary>
	static void OrderOpen ()
	{
		CustomerController.isCustomerGone = false;
		CustomerController.isTaskOpen = true;
	}

	// The order's timer: its clip calls halfTime and atAnimEnd; the clock face is its parent.
	static GameObject Timer ()
	{
		var timer = Animated ("Timer");
		timer.AddComponent<TimeController> ().parent = Animated ("Clock");
		// The timer starts inactive; the pizza test finds it shown once the order window has
		// opened.
		timer.SetActive (false);
		return timer;
	}

	[Fact]
	public void A_customer_arrives_orders_and_the_chosen_item_alone_opens_its_order_once ()
	{
		Host.BeginScene ();
		MainCamera ();
		var customer = Animated ("Customer");
		var controller = customer.AddComponent<CustomerController> ();
		controller.bubble = Animated ("Bubble");
		controller.home = Obj ("Home");
		controller.home.SetActive (false);
		controller.bubbleItem = new [] { Obj ("Pizza bubble"), Obj ("Coffee bubble"), Obj ("Shake bubble") };
		controller.itemButton = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			controller.itemButton [i] = Animated ("Item " + i, -2 + 2 * i, -4, true);
			var open = controller.itemButton [i].AddComponent<OpenTask> ();
			open.taskNo = i;
			open.taskPrefab = Obj ("Order " + i, 5, 5);
		}
		Host.EndScene ();
		// The customer's on flag is still false after 50 frames and true after 65, so arrival
		// falls in between.
		Host.Steps (50);
		Assert.False (Flag (customer, "on"));
		Host.Steps (15);
		Assert.True (Flag (customer, "on"));

		// bubbleOn picks selectedNo in 0..2, shows only that item's bubble and sets on for that
		// item's button.
		customer.SendMessage ("bubbleOn");
		int chosen = CustomerController.selectedNo;
		Assert.InRange (chosen, 0, 2);
		for (int i = 0; i < 3; i++)
			Assert.Equal (i == chosen, controller.bubbleItem [i].activeSelf);
		Assert.True (Flag (controller.itemButton [chosen], "on"));
		// Item i sits at x = -2 + 2i, so (chosen + 1) % 3 taps a different item; with chosen = 2
		// that is item 0 at -2, which leaves the order closed.
		Tap (-2 + 2 * ((chosen + 1) % 3), -4);
		Assert.False (CustomerController.isTaskOpen);
		// Two taps on the chosen item open its order, yet only one copy of its prefab exists
		// afterwards.
		Tap (-2 + 2 * chosen, -4);
		Tap (-2 + 2 * chosen, -4);
		Assert.True (CustomerController.isTaskOpen);
		Assert.Single (GameObject.FindGameObjectsWithTag ("Untagged"), go => go.name == "Order " + chosen + "(Clone)");

		// Finishing the order by hand makes the customer happy one frame later and sets
		// isCustomerGone.
		CustomerController.isTaskComplete = true;
		CustomerController.isTaskOpen = false;
		Host.Step ();
		Assert.True (Flag (customer, "happy"));
		Assert.True (CustomerController.isCustomerGone);
		// With four orders counted as done, the Home object is shown 65 frames later.
		CustomerController.totalTaskComplete = 4;
		Host.Steps (65);
		Assert.True (controller.home.activeSelf);
	}

	[Fact]
	public void The_timer_signals_half_time_and_fails_only_an_unfinished_order ()
	{
		Host.BeginScene ();
		var timer = Timer ();
		timer.SetActive (true);
		Host.EndScene ();
		var clock = timer.GetComponent<TimeController> ().parent;
		timer.SendMessage ("halfTime");
		Assert.True (Flag (clock, "on"));
		// atAnimEnd marks a failure only while isTaskComplete is false, and after that failing
		// call the clock's on flag is off.
		CustomerController.isTaskComplete = true;
		timer.SendMessage ("atAnimEnd");
		Assert.False (CustomerController.isTaskFailed);
		CustomerController.isTaskComplete = false;
		timer.SendMessage ("atAnimEnd");
		Assert.True (CustomerController.isTaskFailed);
		Assert.False (Flag (clock, "on"));
	}

	/// <summary>
	/// Handles the pizza tests need once PizzaScene returns.
	/// </summary>
	class Pizza
	{
		public GameObject window, timer, baler, ketchupTarget, crust, customer;
		public GameObject[] particles;
	}

	/// <summary>
	/// Builds one open pizza order: the baler is step 0, the ketchup bottle step 1, and cheese,
	/// meat and lobster steps 2 to 4, all aimed at the crust at the origin. It opens the order,
	/// steps once and sends atInEnd so the window is ready for input.
	/// </summary>
	static Pizza PizzaScene ()
	{
		var p = new Pizza ();
		Host.BeginScene ();
		MainCamera ();
		p.particles = Effects ();
		p.customer = OrderingCustomer ();
		p.window = Animated ("Pizza order");
		p.window.AddComponent<AudioSource> ();
		var order = p.window.AddComponent<PizzaTaskController> ();
		order.parent = p.window;
		order.timer = p.timer = Timer ();
		order.hint1 = Obj ("Hint 1");
		p.baler = Animated ("Baler", 2.5f, 4, true);
		var baler = p.baler.AddComponent<Baler> ();
		baler.hint1 = order.hint1;
		baler.hint2 = Obj ("Hint 2");
		p.crust = Box ("Crust");
		p.crust.SetActive (false);
		p.ketchupTarget = Animated ("Ketchup on crust", 0, 0, true);
		var squeeze = p.ketchupTarget.AddComponent<KetchUpAnimController> ();
		squeeze.crustKetchUp = Obj ("Crust ketchup");
		squeeze.ketchUp = Obj ("Ketchup");
		squeeze.ketchUp.AddComponent<SpriteRenderer> ().enabled = false;
		squeeze.crustCollider = p.crust;
		squeeze.hint3 = Obj ("Hint 3");
		p.ketchupTarget.SetActive (false);
		var bottle = Box ("Ketchup bottle", 2.5f, 2);
		bottle.AddComponent<SpriteRenderer> ();
		var ketchup = bottle.AddComponent<KetchUpOnCrust> ();
		ketchup.taskNo = 1;
		ketchup.otherItem = p.ketchupTarget;
		ketchup.hint = Obj ("Ketchup hint");
		Topping<Cheese> (-2.5f, 2, p);
		Topping<Meat> (-0.5f, 3, p);
		Topping<Lobster> (1.3f, 4, p);
		Host.EndScene ();
		OrderOpen ();
		Host.Step ();
		p.window.SendMessage ("atInEnd");
		return p;
	}

	/// <summary>
	/// Sets the topping's public fields by name through reflection; Type.GetField gives null for a
	/// missing name, so a renamed field makes this setup throw a NullReferenceException. Each
	/// topping starts at (x, -3) and is dragged to the origin.
	/// </summary>
	static void Topping<T> (float x, int task, Pizza p) where T : MonoBehaviour, new ()
	{
		var item = Box (typeof (T).Name, x, -3);
		item.AddComponent<SpriteRenderer> ();
		var topping = item.AddComponent<T> ();
		var fields = typeof (T);
		fields.GetField ("crustCollider").SetValue (topping, p.crust);
		fields.GetField ("taskNo").SetValue (topping, task);
		fields.GetField ("hint").SetValue (topping, Obj (typeof (T).Name + " hint"));
		fields.GetField ("parent").SetValue (topping, p.window);
	}

	[Fact]
	public void All_five_pizza_steps_celebrate_stop_the_timer_and_make_the_customer_happy ()
	{
		var p = PizzaScene ();
		Assert.True (p.timer.activeSelf);
		// A second baler tap before atAnimEnd does not set on2; only a tap after atAnimEnd does,
		// and atAnim2End then completes step 0.
		Tap (2.5f, 4);
		Assert.True (Flag (p.baler, "on"));
		Tap (2.5f, 4);
		Assert.False (Flag (p.baler, "on2"));
		p.baler.SendMessage ("atAnimEnd");
		Tap (2.5f, 4);
		Assert.True (Flag (p.baler, "on2"));
		p.baler.SendMessage ("atAnim2End");
		Assert.True (PizzaTaskController.isTaskComplete [0]);

		// The bottle dropped on the crust completes step 1 and sets the target's on flag; its
		// ketchUpOn and atAnimEnd events then show the crust.
		Drag (2.5f, 2, 0, 0);
		Assert.True (PizzaTaskController.isTaskComplete [1]);
		Assert.True (Flag (p.ketchupTarget, "on"));
		p.ketchupTarget.SendMessage ("ketchUpOn");
		p.ketchupTarget.SendMessage ("atAnimEnd");
		Assert.True (p.crust.activeSelf);

		// Cheese and meat alone leave the order open; the lobster completes it, shows the first
		// particle, stops the timer at speed 0 and sets the window's on flag to close it.
		Drag (-2.5f, -3, 0, 0);
		Drag (-0.5f, -3, 0, 0);
		Assert.False (CustomerController.isTaskComplete);
		Drag (1.3f, -3, 0, 0);
		Assert.True (CustomerController.isTaskComplete);
		Assert.True (p.particles [0].activeSelf);
		Assert.Equal (0f, p.timer.GetComponent<Animator> ().speed);
		Assert.True (Flag (p.window, "on"));

		// The timer ending after completion does not fail the order.
		p.timer.SendMessage ("atAnimEnd");
		Assert.False (CustomerController.isTaskFailed);
		// Only after atOutEnd and one more frame is the customer happy and the total at 1.
		p.window.SendMessage ("atOutEnd");
		Host.Step ();
		Assert.True (Flag (p.customer, "happy"));
		Assert.Equal (1, CustomerController.totalTaskComplete);
	}

	[Fact]
	public void Toppings_and_ketchup_wait_for_the_steps_before_them ()
	{
		var p = PizzaScene ();
		// The crust is shown by hand so only step order matters: cheese and ketchup before step 0
		// are refused, and with step 0 forced, cheese is still refused until the ketchup completes
		// step 1.
		p.crust.SetActive (true);
		Drag (-2.5f, -3, 0, 0);
		Drag (2.5f, 2, 0, 0);
		Assert.False (PizzaTaskController.isTaskComplete [2]);
		Assert.False (PizzaTaskController.isTaskComplete [1]);
		PizzaTaskController.isTaskComplete [0] = true;
		Drag (-2.5f, -3, 0, 0);
		Assert.False (PizzaTaskController.isTaskComplete [2]);
		Drag (2.5f, 2, 0, 0);
		Drag (-2.5f, -3, 0, 0);
		Assert.True (PizzaTaskController.isTaskComplete [2]);
	}

	[Fact]
	public void A_pizza_that_runs_out_of_time_closes_and_the_customer_is_sad ()
	{
		var p = PizzaScene ();
		// Time running out closes the window, and from then on the baler ignores taps.
		p.timer.SendMessage ("atAnimEnd");
		Host.Step ();
		Assert.True (Flag (p.window, "on"));
		Tap (2.5f, 4);
		Assert.False (Flag (p.baler, "on"));
		// After atOutEnd and a frame the window compares equal to null, and the customer gets
		// notHappy with nothing counted.
		p.window.SendMessage ("atOutEnd");
		Host.Step ();
		Assert.True (p.window == null);
		Assert.True (Flag (p.customer, "notHappy"));
		Assert.False (Flag (p.customer, "happy"));
		Assert.Equal (0, CustomerController.totalTaskComplete);
	}

	/// <summary>
	/// Coffee scene objects are instance fields so CoffeeScene can hand them to its tests; xUnit
	/// makes a new test class instance for each test, so they start empty every time.
	/// </summary>
	GameObject cup, button, jar, sugar, milk, coffeeTimer, coffeeWindow;
	GameObject[] particles;

	void CoffeeScene ()
	{
		Host.BeginScene ();
		MainCamera ();
		particles = Effects ();
		OrderingCustomer ();
		coffeeWindow = Animated ("Coffee order");
		var order = coffeeWindow.AddComponent<CoffeeTaskController> ();
		order.parent = coffeeWindow;
		order.timer = coffeeTimer = Timer ();
		button = Animated ("Coffee button", -2, 0, true);
		jar = Animated ("Jar", 0, 0, true);
		sugar = Animated ("Sugar", 2, 0, true);
		milk = Animated ("Milk", 0, -3, true);
		// Steps chain through nextItem: the button leads to the jar, the jar to the sugar and the
		// sugar to the milk.
		order.firstTask = button;
		button.AddComponent<CoffeeButton> ().nextItem = jar;
		var coffeeJar = jar.AddComponent<CoffeeJar> ();
		coffeeJar.taskNo = 1;
		coffeeJar.nextItem = sugar;
		coffeeJar.cupCoffee = cup = Obj ("Cup coffee");
		cup.SetActive (false);
		sugar.AddComponent<SpriteRenderer> ();
		var s = sugar.AddComponent<Suger> ();
		s.taskNo = 2;
		s.nextItem = milk;
		var m = milk.AddComponent<Milk> ();
		m.taskNo = 3;
		m.parent = coffeeWindow;
		m.timer = coffeeTimer;
		// Later steps start with their colliders off, so at first only the coffee button takes a
		// tap.
		foreach (var step in new [] { jar, sugar, milk })
			step.GetComponent<Collider2D> ().enabled = false;
		Host.EndScene ();
		OrderOpen ();
		Host.Step ();
		coffeeWindow.SendMessage ("atInEnd");
	}

	[Fact]
	public void Coffee_is_button_jar_sugar_then_milk_and_the_milk_completes_the_order ()
	{
		CoffeeScene ();
		Assert.True (Flag (button, "on"));
		// The button tap marks task[0] and sets the jar's on flag.
		Tap (-2, 0);
		Assert.True (CoffeeTaskController.task [0]);
		Assert.True (Flag (jar, "on"));
		Tap (0, 0);
		Assert.True (CoffeeTaskController.task [1]);
		// The jar's cupCoffeeOn and atAnimEnd events show the cup of coffee.
		jar.SendMessage ("cupCoffeeOn");
		jar.SendMessage ("atAnimEnd");
		Assert.True (cup.activeSelf);
		Tap (2, 0);
		Assert.True (CoffeeTaskController.task [2]);
		sugar.SendMessage ("atAnimEnd");
		// The milk tap marks task[3], but the order completes, counts and celebrates only at the
		// milk's atAnimEnd.
		Tap (0, -3);
		Assert.True (CoffeeTaskController.task [3]);
		Assert.False (CustomerController.isTaskComplete);
		milk.SendMessage ("atAnimEnd");
		Assert.True (CustomerController.isTaskComplete);
		Assert.Equal (1, CustomerController.totalTaskComplete);
		Assert.True (particles [0].activeSelf);
		Assert.Equal (0f, coffeeTimer.GetComponent<Animator> ().speed);
		Assert.True (Flag (coffeeWindow, "on"));
		coffeeWindow.SendMessage ("atOutEnd");
		Assert.False (CustomerController.isTaskOpen);
	}

	[Fact]
	public void A_coffee_step_is_refused_before_the_one_before_it ()
	{
		CoffeeScene ();
		// Colliders are turned back on so later steps can be tapped; out of order they mark
		// nothing, and after the button the sugar still waits for the jar.
		foreach (var step in new [] { jar, sugar, milk })
			step.GetComponent<Collider2D> ().enabled = true;
		Tap (0, -3);
		Tap (2, 0);
		Tap (0, 0);
		Assert.Equal (new [] { false, false, false, false }, CoffeeTaskController.task);
		Tap (-2, 0);
		Tap (2, 0);
		Assert.Equal (new [] { true, false, false, false }, CoffeeTaskController.task);
	}

	[Fact]
	public void A_milkshake_is_fruit_and_milk_in_the_jug_then_the_juicer_which_completes_it ()
	{
		Host.BeginScene ();
		MainCamera ();
		var effects = Effects ();
		OrderingCustomer ();
		var window = Animated ("Shake order");
		var order = window.AddComponent<MilkShakeTaskController> ();
		order.parent = window;
		order.timer = Timer ();
		order.hint1 = Obj ("Hint");
		var jugFruit = Animated ("Jug fruit", 0, 0, true);
		jugFruit.AddComponent<SpriteRenderer> ();
		jugFruit.SetActive (false);
		// FruitSelection sits on the window and on opening picks selectedFruit, the index into
		// fruits and all three sprite arrays.
		var pick = window.AddComponent<FruitSelection> ();
		pick.jugFruit = jugFruit;
		pick.jugShake = Shown ("Jug shake");
		pick.jugShake2 = Shown ("Jug shake 2");
		pick.glassShake = Shown ("Glass");
		pick.fruitSp = new [] { MakeSprite ("apple"), MakeSprite ("banana"), MakeSprite ("berry") };
		pick.jugShakeSp = new [] { MakeSprite ("apple jug"), MakeSprite ("banana jug"), MakeSprite ("berry jug") };
		pick.glassShakeSp = new [] { MakeSprite ("apple glass"), MakeSprite ("banana glass"), MakeSprite ("berry glass") };
		pick.fruits = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			// All fruits share (-2, -3); only the selected one is active after opening.
			var fruit = pick.fruits [i] = Box ("Fruit " + i, -2, -3);
			fruit.AddComponent<SpriteRenderer> ();
			var onJug = fruit.AddComponent<FruitOnJug> ();
			onJug.jugFruit = jugFruit;
			onJug.hint = Obj ("Fruit hint");
			onJug.hint2 = Obj ("Milk hint");
			fruit.SetActive (false);
		}
		var pouring = Animated ("Pouring", 0, 1, true);
		pouring.SetActive (false);
		var milkAnim = pouring.AddComponent<MilkAnimController> ();
		// The carton's drop shows the pouring object, whose jugMilkOn and atAnimEnd events set the
		// juicer button's on flag.
		milkAnim.tableMilk = Box ("Carton", 2, -3);
		milkAnim.tableMilk.AddComponent<SpriteRenderer> ();
		milkAnim.jugMilk = Obj ("Jug milk");
		milkAnim.jugMilk.SetActive (false);
		var carton = milkAnim.tableMilk.AddComponent<MilkOnJug> ();
		carton.taskNo = 1;
		carton.jugMilk = pouring;
		carton.hint = Obj ("Carton hint");
		var juicerButton = Animated ("Juicer button", 0, -5, true);
		milkAnim.button = juicerButton;
		var juicer = Animated ("Juicer");
		var juicerAnim = juicer.AddComponent<JuicerAnimController> ();
		juicerAnim.parent = window;
		juicerAnim.timer = order.timer;
		juicerAnim.cap = Animated ("Cap");
		juicerAnim.jugShake = pick.jugShake;
		pick.jugShake.AddComponent<Animator> ();
		juicerAnim.glassJuice = Obj ("Glass juice");
		var juicing = juicerButton.AddComponent<JuicerButton> ();
		juicing.taskNo = 2;
		juicing.juicer = juicer;
		juicing.juicerCap = juicerAnim.cap;
		juicing.jugFruit = jugFruit;
		Host.EndScene ();
		OrderOpen ();
		Host.Step ();

		int fruitNo = MilkShakeTaskController.selectedFruit;
		Assert.InRange (fruitNo, 0, 2);
		Assert.True (pick.fruits [fruitNo].activeSelf);
		Assert.Equal (pick.jugShakeSp [fruitNo], pick.jugShake2.GetComponent<SpriteRenderer> ().sprite);
		Assert.Equal (pick.glassShakeSp [fruitNo], pick.glassShake.GetComponent<SpriteRenderer> ().sprite);

		// The juicer and the milk are refused first; the fruit must go in the jug before anything
		// else.
		Tap (0, -5);
		Drag (2, -3, 0, 1);
		Assert.Equal (new [] { false, false, false }, MilkShakeTaskController.isTaskComplete);
		Drag (-2, -3, 0, 0);
		Assert.True (MilkShakeTaskController.isTaskComplete [0]);
		Assert.True (Flag (jugFruit, "on"));
		// Milk poured after the fruit completes step 1.
		Drag (2, -3, 0, 1);
		Assert.True (MilkShakeTaskController.isTaskComplete [1]);
		pouring.SendMessage ("jugMilkOn");
		pouring.SendMessage ("atAnimEnd");
		Assert.True (Flag (juicerButton, "on"));
		// The juicer tap completes step 2, starts the juicer and hides the jug fruit; the juicer's
		// three events then complete the order.
		Tap (0, -5);
		Assert.True (MilkShakeTaskController.isTaskComplete [2]);
		Assert.True (Flag (juicer, "on"));
		Assert.False (jugFruit.activeSelf);
		juicer.SendMessage ("atAnimStart");
		juicer.SendMessage ("glassShakeON");
		juicer.SendMessage ("atAnimEnd");
		Assert.True (CustomerController.isTaskComplete);
		Assert.True (effects [0].activeSelf);
		Assert.True (Flag (window, "on"));
		// The window's atAnimEnd closes the order.
		window.SendMessage ("atAnimEnd");
		Assert.False (CustomerController.isTaskOpen);
	}
}
