using com.jallevia.events;
using framework.gui;
using framework.service;
using framework.utils;
using map.view.bg;
using map.view.obj;
using map.view.ship;
using managers.vo;
using messages;
using messages.down;
using service.events;
using uihandler;
using UnityEngine;

namespace map.model
{
}
