namespace ComponentFactory.Krypton.Toolkit { }
