/*
 * Keeps a server timestamp and extrapolates it with the local time elapsed since it was set.
 */
using System;
using UnityEngine;
using peldevio.toywar;

public class SystemModel {
	private DateTime _lastCheckTime;
	private long? _systemTime;
	
	public readonly UserModel logined = new UserModel();

	public long systemTime
	{
		get {
			if (_systemTime.HasValue) {
				// For example, a value set to 1000 and read 250 ms later returns 1250. Reading
				// before any set throws.
				return _systemTime.Value + (long)(DateTime.Now - _lastCheckTime).TotalMilliseconds;
			} else {
				throw new UnassignedReferenceException();
			}
		}
		set {
			_systemTime = value;
			_lastCheckTime = DateTime.Now;
		}
	}
	
	private SystemModel() {}
	
	public static readonly SystemModel instance = new SystemModel();	
	
}
