/*
 * Empty VehicleDrive subclass; Scenes puts it on Car_Blue_1.
 */
using UnityEngine;

public class CarBlue : VehicleDrive {
}
