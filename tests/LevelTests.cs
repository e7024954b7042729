/*
 * Each test builds a fresh level through Level, plays it with Engine and checks controls, reset,
 * sparks, winning and losing through static state shared across tests.
 */
using UnityEngine;
using Xunit;
using static GlobalGameHandler;
using static Level;

public class LevelTests
{
	[Theory]
	[InlineData(0, "Steer Pedals; target , BikerMan ")]
	[InlineData(1, "Lean Throttle BikeCamera; target Bike, BikerMan Head")]
	[InlineData(2, "Steer Pedals Lean Throttle BikeCamera; target , BikerMan ")]
	public void StartTurnsOnTheChosenVehiclesControlsAndCamera(int vehicle, string controls)
	{
		Build(vehicle);
		// A tenth of a second is enough, since Start runs on Play's first step.
		Engine.Play(0.1f);
		Assert.Equal(controls, Controls());
	}

	[Fact]
	public void ResetRaisesPushesAndLevelsTheCarAndLocksTheButton()
	{
		Build(0);
		Engine.Play(1);
		car.transform.eulerAngles = new Vector3(0, 90, 180);
		reset.ResetCar();
		Assert.Equal(new Vector3(0, 3, 0), car.transform.position);
		Assert.Equal(new Vector3(0, 90, 0), car.transform.eulerAngles);
		Assert.True(car.GetComponent<Rigidbody>().velocity.y > 0);
		// The button stays locked at 1.9 s after reset and is free again by 2.1 s.
		Engine.Play(1.9f);
		Assert.False(reset.btn.interactable);
		Engine.Play(0.2f);
		Assert.True(reset.btn.interactable);
		Build(1);
		// With the car inactive, reset acts on the bike instead.
		car.SetActive(false);
		reset.ResetCar();
		Assert.Equal(3, bike.transform.position.y);
	}

	[Fact]
	public void BoundarySparksAtTheContactPoint()
	{
		Build(0);
		Hit(wall, new Vector3(4, 0, 12));
		Assert.Equal(new Vector3(4, 0, 12), Engine.objects[^1].transform.position);
	}

	[Fact]
	public void FinishWinsAndPays1000Coins()
	{
		Build(1);
		Enter(finish, bike);
		Assert.True(LevelSuccessFlag);
		Assert.Equal(1000, PlayerPrefs.GetInt("Coins"));
	}

	[Fact]
	public void FailZoneLoses()
	{
		Build(0);
		Enter(failZone, car);
		Assert.True(LevelOverFlag);
	}

	[Fact]
	public void OtherCollisionsAndCollidersSparkWinAndLoseNothing()
	{
		// The flags are static and may be left set by an earlier test, so they are cleared first.
		LevelSuccessFlag = LevelOverFlag = false;
		Build(0);
		Hit(bike, default);
		Enter(finish, other);
		Enter(failZone, other);
		// FailZone being the newest object shows hitting the bike made no spark.
		Assert.Same(failZone, Engine.objects[^1]);
		Assert.False(LevelSuccessFlag || LevelOverFlag);
	}
}
