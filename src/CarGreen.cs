/*
 * Empty VehicleDrive subclass; Scenes puts it on Car_Green_1.
 */
using UnityEngine;

public class CarGreen : VehicleDrive {
}
