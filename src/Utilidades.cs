/*
 * Shared constants: giftEach is one day in seconds, and coinsDailyGift is the coins each gift
 * awards.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Utilidades
{
	public const int giftEach = 86400;
	public const int coinsDailyGift = 400;
}
