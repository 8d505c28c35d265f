#!/bin/sh
# Run on the camera: unpacks the firmware package beside it.
echo unpack 1.0.2
