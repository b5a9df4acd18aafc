/*
 * Empty VehicleDrive subclass; Scenes puts it on SchoolBus_1.
 */
using UnityEngine;

public class Bus : VehicleDrive {
}
