global using Gallevik;
