using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows one vehicle at a time by activating exactly one of the eight spinners and recording its
/// 1-based number in carSelected. Buy checks which spinner is active to decide what to show.
/// </summary>
public class CarSelector : MonoBehaviour
{

	public GameObject Smippner1;
	public GameObject Smippner2;
	public GameObject Smippner3;
	public GameObject Smippner4;
	public GameObject Smippner5;
	public GameObject Smippner6;
	public GameObject Smippner7;
	public GameObject Smippner8;
	public int carSelected;

	/// <summary>
	/// carToShow starts at 0, so Update changes nothing until a vehicle is picked or Next or
	/// previus is first pressed. From then on Update keeps spinner carToShow shown.
	/// </summary>
	int carToShow;

	// Use this for initialization
	void Start()
	{
		Smippner1.SetActive(true);
		Smippner2.SetActive(false);
		Smippner3.SetActive(false);
		Smippner4.SetActive(false);
		Smippner5.SetActive(false);
		Smippner6.SetActive(false);
		Smippner7.SetActive(false);
		Smippner8.SetActive(false);
		carSelected = 1;

	}
	/// <summary>
	/// Each TruckNSelect activates spinner N only and sets carSelected and carToShow to N, so
	/// Update keeps it shown and Next and previus step from it.
	/// </summary>
	public void Truck1Select()
	{
		Smippner1.SetActive(true);
		Smippner2.SetActive(false);
		Smippner3.SetActive(false);
		Smippner4.SetActive(false);
		Smippner5.SetActive(false);
		Smippner6.SetActive(false);
		Smippner7.SetActive(false);
		Smippner8.SetActive(false);
		carSelected = 1;
		carToShow = 1;

	}
	public void Truck2Select()
	{
		Smippner1.SetActive(false);
		Smippner2.SetActive(true);
		Smippner3.SetActive(false);
		Smippner4.SetActive(false);
		Smippner5.SetActive(false);
		Smippner6.SetActive(false);
		Smippner7.SetActive(false);
		Smippner8.SetActive(false);
		carSelected = 2;
		carToShow = 2;

	}
	public void Truck3Select()
	{
		Smippner1.SetActive(false);
		Smippner2.SetActive(false);
		Smippner3.SetActive(true);
		Smippner4.SetActive(false);
		Smippner5.SetActive(false);
		Smippner6.SetActive(false);
		Smippner7.SetActive(false);
		Smippner8.SetActive(false);
		carSelected = 3;
		carToShow = 3;

	}
	public void Truck4Select()
	{
		Smippner1.SetActive(false);
		Smippner2.SetActive(false);
		Smippner3.SetActive(false);
		Smippner4.SetActive(true);
		Smippner5.SetActive(false);
		Smippner6.SetActive(false);
		Smippner7.SetActive(false);
		Smippner8.SetActive(false);
		carSelected = 4;
		carToShow = 4;

	}
	public void Truck5Select()
	{
		Smippner1.SetActive(false);
		Smippner2.SetActive(false);
		Smippner3.SetActive(false);
		Smippner4.SetActive(false);
		Smippner5.SetActive(true);
		Smippner6.SetActive(false);
		Smippner7.SetActive(false);
		Smippner8.SetActive(false);
		carSelected = 5;
		carToShow = 5;

	}
	public void Truck6Select()
	{
		Smippner1.SetActive(false);
		Smippner2.SetActive(false);
		Smippner3.SetActive(false);
		Smippner4.SetActive(false);
		Smippner5.SetActive(false);
		Smippner6.SetActive(true);
		Smippner7.SetActive(false);
		Smippner8.SetActive(false);
		carSelected = 6;
		carToShow = 6;

	}
	public void Truck7Select()
	{
		Smippner1.SetActive(false);
		Smippner2.SetActive(false);
		Smippner3.SetActive(false);
		Smippner4.SetActive(false);
		Smippner5.SetActive(false);
		Smippner6.SetActive(false);
		Smippner7.SetActive(true);
		Smippner8.SetActive(false);
		carSelected = 7;
		carToShow = 7;

	}

	public void Truck8Select()
	{
		Smippner1.SetActive(false);
		Smippner2.SetActive(false);
		Smippner3.SetActive(false);
		Smippner4.SetActive(false);
		Smippner5.SetActive(false);
		Smippner6.SetActive(false);
		Smippner7.SetActive(false);
		Smippner8.SetActive(true);
		carSelected = 8;
		carToShow = 8;

	}

	// Update is called once per frame
	void Update()
	{
		Debug.Log(carSelected);
		// Once carToShow is 1 to 8, the matching spinner is forced on every frame. This keeps the
		// arrow navigation and the active spinner in step.
		if (carToShow == 1)
		{
			Smippner1.SetActive(true);
			Smippner2.SetActive(false);
			Smippner3.SetActive(false);
			Smippner4.SetActive(false);
			Smippner5.SetActive(false);
			Smippner6.SetActive(false);
			Smippner7.SetActive(false);
			Smippner8.SetActive(false);
			carSelected = 1;
			// Only the first vehicle pushes its number to DataHandler here. Vehicles 2 to 8 are
			// set through the Buy methods when bought.
			DataHandler._instance.selectCar(1);

		}
		if (carToShow == 2)
		{
			Smippner1.SetActive(false);
			Smippner2.SetActive(true);
			Smippner3.SetActive(false);
			Smippner4.SetActive(false);
			Smippner5.SetActive(false);
			Smippner6.SetActive(false);
			Smippner7.SetActive(false);
			Smippner8.SetActive(false);
			carSelected = 2;

		}
		if (carToShow == 3)
		{
			Smippner1.SetActive(false);
			Smippner2.SetActive(false);
			Smippner3.SetActive(true);
			Smippner4.SetActive(false);
			Smippner5.SetActive(false);
			Smippner6.SetActive(false);
			Smippner7.SetActive(false);
			Smippner8.SetActive(false);
			carSelected = 3;

		}
		if (carToShow == 4)
		{
			Smippner1.SetActive(false);
			Smippner2.SetActive(false);
			Smippner3.SetActive(false);
			Smippner4.SetActive(true);
			Smippner5.SetActive(false);
			Smippner6.SetActive(false);
			Smippner7.SetActive(false);
			Smippner8.SetActive(false);
			carSelected = 4;

		}
		if (carToShow == 5)
		{
			Smippner1.SetActive(false);
			Smippner2.SetActive(false);
			Smippner3.SetActive(false);
			Smippner4.SetActive(false);
			Smippner5.SetActive(true);
			Smippner6.SetActive(false);
			Smippner7.SetActive(false);
			Smippner8.SetActive(false);
			carSelected = 5;

		}
		if (carToShow == 6)
		{
			Smippner1.SetActive(false);
			Smippner2.SetActive(false);
			Smippner3.SetActive(false);
			Smippner4.SetActive(false);
			Smippner5.SetActive(false);
			Smippner6.SetActive(true);
			Smippner7.SetActive(false);
			Smippner8.SetActive(false);
			carSelected = 6;

		}
		if (carToShow == 7)
		{
			Smippner1.SetActive(false);
			Smippner2.SetActive(false);
			Smippner3.SetActive(false);
			Smippner4.SetActive(false);
			Smippner5.SetActive(false);
			Smippner6.SetActive(false);
			Smippner7.SetActive(true);
			Smippner8.SetActive(false);
			carSelected = 7;

		}
		if (carToShow == 8)
		{
			Smippner1.SetActive(false);
			Smippner2.SetActive(false);
			Smippner3.SetActive(false);
			Smippner4.SetActive(false);
			Smippner5.SetActive(false);
			Smippner6.SetActive(false);
			Smippner7.SetActive(false);
			Smippner8.SetActive(true);
			carSelected = 8;

		}
	}

	/// <summary>
	/// Moves one step right from the shown vehicle, clamped so carToShow never goes above 8.
	/// </summary>
	public void Next() {
		carToShow = carSelected + 1;
		if (carToShow >= 8)
		{
			carToShow = 8;
		}
	}
	/// <summary>
	/// Moves one step left from the shown vehicle, clamped at 1. Once carToShow has been set, it
	/// never returns to 0.
	/// </summary>
	public void previus() {
		carToShow = carSelected - 1;
		if (carToShow <= 1)
		{
			carToShow = 1;
		}
	}
}
