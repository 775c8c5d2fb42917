/*
 * Empty class with only a parameterless constructor and no state or behavior.
 */
using UnityEngine;
using LuaInterface;
using peldevio.toywar;
using peldevio.microgame.io.excel;
using peldevio.transport;
using peldevio.microgame.unity;
using gcloud_voice;

using Com.Game.Data;
using net.telnomex.app.rpc;
using Ice;
using net.telnomex.app;

public class Units {
	public Units() {

	}


}
