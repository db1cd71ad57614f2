/*
 * Defines DiffusionPlatform, a set of flags with one distinct bit each, so values combine with |
 * and test with &. Also defines MBuildParams, static build settings whose _loaded flag starts
 * false.
 */
using UnityEngine;
using System;

[Flags]
public enum DiffusionPlatform
{
	Custom = 1 << 0,
	Facebook = 1 << 1,
	Twitter = 1 << 2,
	Weibo = 1 << 3,
	Message = 1 << 4,
	Mail = 1 << 5,
	Print = 1 << 6,
	Copy = 1 << 7,
	AssignToContact = 1 << 8,
	SaveToCameraRoll = 1 << 9,
	ReadingList = 1 << 10,
	Flickr = 1 << 11,
	Vimeo = 1 << 12,
	TencentWeibo = 1 << 13,
	AirDrop = 1 << 14
}

public static class MBuildParams
{
	public static string bundle;
	public static string innerID;
	public static string platform;
	public static string[] language;
	public static string payment;
	public static bool unlock;
	public static bool _loaded = false;
}
