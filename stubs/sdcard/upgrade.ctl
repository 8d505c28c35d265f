01_Firmware=1.0.1
06_VDUpgrade=1.0.0
