/*
 * Empty VehicleDrive subclass; Scenes puts it on Car_Yellow_1.
 */
using UnityEngine;

public class CarYellow : VehicleDrive {
}
