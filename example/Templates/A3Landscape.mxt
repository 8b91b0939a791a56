# A sample layout template in the stand-in's text format (see stubs/ArcGIS.Carto.cs)
page esriCentimeters 2 esriPageFormA3 0 0
mapframe 2 3 32 27
surround Legend 33 3 40 12
surround NorthArrow 33 22 38 27
element 1 1 41 28.7
