/*
 * Empty VehicleDrive subclass; Scenes puts it on POLICE_CAR_1.
 */
using UnityEngine;

public class PoliceCar : VehicleDrive {
}
