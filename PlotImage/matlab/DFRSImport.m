function S = DFRSImport(filename)
%DFRSIMPORT Numeric rows of a DFRS results file.
S = slabsize(filename);
end
