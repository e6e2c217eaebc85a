/*
 * An empty class with only a parameterless constructor, holding no state or behaviour.
 */
namespace mail.ui
{
	using UnityEngine;
	using UnityEngine.UI;
	using uihandler.vo;
	using uihandler;
	using managers;
	using framwork.cc;
	using messages.down;
	using messages;
	using mail.model;
	using framework.gui;
	using framework.utils;

public class MailTabItem
{
	public MailTabItem()
	{
		
	}
}
}
